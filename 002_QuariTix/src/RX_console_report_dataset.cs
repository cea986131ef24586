using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;
using RSConstants;

namespace QuariTix
{
    /// <summary>
    /// Action to dataset list report from console
    /// 
    /// </summary>
    /// 
    public class RX_console_report_dataset : RX_base
    {
        /// <summary>
        /// Call constructor function RX_console_report_dataset
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="nv">xml data structure</param>
        public RX_console_report_dataset(XPathNavigator nv)
            : base(NodeName)
        {
            // Parse attributes values in RX_console_report_dataset xml segment
            if (nv.HasAttributes)
            {
                // This row type has only a navigator constructor, so it is built only from server
                // XML and never sent.
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// item name which QuariTix constructor RX_console_report_dataset is interested in
        /// </summary>
        public static String NodeName { get { return "console_report_dataset"; } }

        /// <summary>
        /// Convert xml rep from catalog server into a list of RX_console_report_dataset objects
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="xml">xml string</param>
        /// <returns>list of RX_console_report_dataset objects</returns>
        public static List<RX_console_report_dataset> fromXml2List(string xml)
        {
            // Null, not an empty list, is returned when the reply holds no report rows.
            List<RX_console_report_dataset> list = null;

            // load xml into memory
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Malformed XML throws XmlException out of this method.
            doc.LoadXml(xml);

            // point to the root node
            XPathNavigator nav = doc.CreateNavigator();

            // find certain definitions
            string item = "//" + NodeName;
            // Every report row element anywhere in the document is collected, in document order.
            XPathNodeIterator it = nav.Select(item);
            if (it.Count > 0)
            {
                list = new List<RX_console_report_dataset>();

                while (it.MoveNext())
                {
                    list.Add(new RX_console_report_dataset(it.Current));
                }
            }

            return list;
        }


        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_seqno value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public int P_col_seqno
        {
            // Throws if the row lacks col_seqno or it is not an int.
            get { return int.Parse(GetAttribute(RX_console_report_dataset.AttributeKey.col_seqno.ToString().ToString())); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_dataagent_id value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_dataagent_id
        {
            get { return GetAttribute(RX_console_report_dataset.AttributeKey.col_dataagent_id.ToString().ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_agent_id value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_agent_id
        {
            get { return GetAttribute(RX_console_report_dataset.AttributeKey.col_agent_id.ToString().ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_dataset_id value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_dataset_id
        {
            get { return GetAttribute(RX_console_report_dataset.AttributeKey.col_dataset_id.ToString().ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_dataagent_name value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_dataagent_name
        {
            get { return GetAttribute(RX_console_report_dataset.AttributeKey.col_dataagent_name.ToString().ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_agent_name value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_agent_name
        {
            get { return GetAttribute(RX_console_report_dataset.AttributeKey.col_agent_name.ToString().ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_dataset_name value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_dataset_name
        {
            get { return GetAttribute(RX_console_report_dataset.AttributeKey.col_dataset_name.ToString().ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_dataset_contents value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_dataset_contents
        {
            get { return GetAttribute(RX_console_report_dataset.AttributeKey.col_dataset_contents.ToString().ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_last_completed_task_id value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_last_completed_task_id
        {
            get { return GetAttribute(RX_console_report_dataset.AttributeKey.col_last_completed_task_id.ToString().ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_last_completed_time value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public DateTime P_col_last_completed_time
        {
            get
            {
                // TryParse writes MinValue to dt on failure, so a missing or unreadable time reads
                // as DateTime.MinValue instead of throwing.
                DateTime dt = DateTime.MinValue;
                // Parsing uses the current culture, so the text format the server sends must match
                // the console's locale settings.
                DateTime.TryParse(GetAttribute(RX_console_report_dataset.AttributeKey.col_last_completed_time.ToString().ToString()), out dt);
                return dt;
            }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_last_completed_size value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public long P_col_last_completed_size
        {
            // long is used so sizes over 2 GB do not overflow; a missing or non-numeric value
            // throws.
            get { return long.Parse(GetAttribute(RX_console_report_dataset.AttributeKey.col_last_completed_size.ToString().ToString())); }

        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_last_completed_sizeString value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_last_completed_sizeString
        {
            get
            {
                // This throws whenever P_col_last_completed_size would throw.
                return RX_base.FormatBytes(this.P_col_last_completed_size);
            }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_last_suspened_time value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public DateTime P_col_last_suspened_time
        {
            get
            {
                DateTime dt = DateTime.MinValue;
                // Same rule: an unparseable suspend time reads as DateTime.MinValue.
                DateTime.TryParse(GetAttribute(RX_console_report_dataset.AttributeKey.col_last_suspened_time.ToString().ToString()), out dt);
                return dt;
            }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_last_suspened_task_id value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_last_suspened_task_id
        {
            get { return GetAttribute(RX_console_report_dataset.AttributeKey.col_last_suspened_task_id.ToString().ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_last_failed_time value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public DateTime P_col_last_failed_time
        {
            get
            {
                DateTime dt = DateTime.MinValue;
                DateTime.TryParse(GetAttribute(RX_console_report_dataset.AttributeKey.col_last_failed_time.ToString().ToString()), out dt);
                return dt;
            }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_last_failed_task_id value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_last_failed_task_id
        {
            get { return GetAttribute(RX_console_report_dataset.AttributeKey.col_last_failed_task_id.ToString().ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_last_killed_time value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public DateTime P_col_last_killed_time
        {
            get
            {
                DateTime dt = DateTime.MinValue;
                DateTime.TryParse(GetAttribute(RX_console_report_dataset.AttributeKey.col_last_killed_time.ToString().ToString()), out dt);
                return dt;
            }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_last_killed_task_id value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_last_killed_task_id
        {
            get { return GetAttribute(RX_console_report_dataset.AttributeKey.col_last_killed_task_id.ToString().ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_next_sched_time value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public DateTime P_col_next_sched_time
        {
            get
            {
                DateTime dt = DateTime.MinValue;
                DateTime.TryParse(GetAttribute(RX_console_report_dataset.AttributeKey.col_next_sched_time.ToString().ToString()), out dt);
                return dt;
            }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_ctime value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public DateTime P_col_ctime
        {
            get
            {
                DateTime dt = DateTime.MinValue;
                DateTime.TryParse(GetAttribute(RX_console_report_dataset.AttributeKey.col_ctime.ToString().ToString()), out dt);
                return dt;
            }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_notes value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_notes
        {
            get { return GetAttribute(RX_console_report_dataset.AttributeKey.col_notes.ToString().ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_status value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public int P_col_status
        {
            // Treated as a bit mask by P_col_statusString; throws if absent.
            get { return int.Parse(GetAttribute(RX_console_report_dataset.AttributeKey.col_status.ToString().ToString())); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_statusString value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_statusString
        {
            get
            {
                // Read once so each flag test uses the same parsed value.
                int col_status = this.P_col_status;

                // Order sets priority: when several flags are set, only the first match in this
                // chain is reported, so Detached wins over Disable, MarkForDelete and Offline.
                if ((col_status & ((int)RSConstants.RSC_dataset_status.Detached)) > 0)
                {
                    return RX_dataset.attrValue.Detached.ToString();
                }
                else if ((col_status & ((int)RSConstants.RSC_dataset_status.Disable)) > 0)
                {
                    return RX_dataset.attrValue.Disabled.ToString();
                }
                else if ((col_status & ((int)RSConstants.RSC_dataset_status.MarkForDelete)) > 0)
                {
                    return RX_dataset.attrValue.MarkForDelete.ToString();
                }
                else if ((col_status & ((int)RSConstants.RSC_dataset_status.Offline)) > 0)
                {
                    return RX_dataset.attrValue.Offline.ToString();
                }

                // Reached only when none of the four tested flags is set; other bits are ignored.
                return "Enabled";

            }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_capability value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public int P_col_capability
        {
            get { return int.Parse(GetAttribute(RX_console_report_dataset.AttributeKey.col_capability.ToString().ToString())); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_capabilityString value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_capabilityString
        {
            get
            {
                // Only one capability name is returned even when several bits are set; the first
                // match in this order wins.
                int col_capability = this.P_col_capability;
                // With Encryption and Compression both set, this returns "Encryption" alone.
                if ((col_capability & ((int)RSConstants.RSC_agentcapability.Encryption)) > 0)
                {
                    return RSConstants.RSC_agentcapability.Encryption.ToString();
                }
                else if ((col_capability & ((int)RSConstants.RSC_agentcapability.Compression)) > 0)
                {
                    return RSConstants.RSC_agentcapability.Compression.ToString();
                }
                else if ((col_capability & ((int)RSConstants.RSC_agentcapability.Upgradable)) > 0)
                {
                    return RSConstants.RSC_agentcapability.Upgradable.ToString();
                }
                else if ((col_capability & ((int)RSConstants.RSC_agentcapability.DeduplicationLocal)) > 0)
                {
                    return RSConstants.RSC_agentcapability.DeduplicationLocal.ToString();
                }

                // Returned when none of the four tested bits is set, whatever other bits the value
                // holds.
                return RSConstants.RSC_agentcapability.None.ToString();
            }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_sizeinbytes value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public long P_col_sizeinbytes
        {
            // A missing or non-numeric size throws here and in P_col_sizeinbytesString.
            get { return long.Parse(GetAttribute(RX_console_report_dataset.AttributeKey.col_sizeinbytes.ToString().ToString())); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset col_sizeinbytesString value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_col_sizeinbytesString
        {
            get
            {
                return RX_base.FormatBytes(this.P_col_sizeinbytes);
            }
        }

        /// <summary>
        /// enumerated values of RX_console_report_dataset xml segment attribute keys
        /// </summary>
        public enum AttributeKey
        {
            /// <summary>
            /// Names must match the row's XML attribute names exactly; members without a property
            /// are still kept when parsed.
            /// </summary>
            col_seqno,
            col_dataagent_id,
            col_agent_id,
            col_dataset_id,
            col_dataagent_name,
            col_dataagent_nickname,
            col_dataagent_version,
            col_os_category,
            col_agent_name,
            col_dataset_name,
            col_dataset_contents,
            col_last_completed_task_id,
            col_last_completed_time,
            col_last_completed_size,
            col_last_suspened_time,
            col_last_suspened_task_id,
            col_last_failed_time,
            col_last_failed_task_id,
            col_last_killed_time,
            col_last_killed_task_id,
            col_next_sched_time,
            col_ctime,
            col_notes,
            col_status,
            col_capability,
            col_sizeinbytes,
            col_community_id,
            col_backupmode,
            col_last_taskstate_id,
            col_last_tasktime,
            col_processedsize,
            col_transmitsize,
            col_last_task_starttime
        }
    }
}
