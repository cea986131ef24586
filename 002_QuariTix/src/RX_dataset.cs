/*
 * Represents one "dataset" XML element as a set of string attributes held by RX_base. Its typed
 * properties parse those strings on each access and format sizes, times and status codes for
 * display. An instance is built empty, from an XML string, or from an XPath node, and fromXml2List
 * builds a list of them sorted by name. Parsing failures behave differently across properties: the
 * Int32.Parse and double.Parse getters throw, while the TryParse getters fall back to the value
 * TryParse leaves behind, which is 0. Several read-only properties expose attributes such as
 * agent, community and data-agent names that can only arrive through parsing.
 */
using RSConstants;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable()]
    public class RX_dataset : RX_base
    {
        /// <summary>
        /// Each member name is the exact XML attribute name, and the whole list is given to the
        /// base parser as the set of attributes to read.
        /// </summary>
        public enum AttributeKey { id, agent_id, name, capability, backupmode, sizeinbytes, objects, attr, ctime, last_task_id, last_completed_task_id, localbackupfolder, fileversions, notes, last_task_time, last_taskstate_id, agenttype_id, retentiondays, indextype, dataagent_hostname, dataagent_username, agent_name, community_id, community_name, dataagent_id, syncrepository_id, syncrepository_name, storagesizeinbytes };
        /// <summary>
        /// Bit flags combined in attr. Obsoleted (0x20) and NotExist (0x10) are not checked by
        /// P_attrString.
        /// </summary>
        public enum attrValue { Disabled = 0x01, MarkForDelete = 0x02, Detached = 0x04, Offline = 0x08, NotExist = 0x10, Obsoleted = 0x20};
        /// <summary>
        /// Each mode is a separate bit, apart from None, which is zero.
        /// </summary>
        public enum backupmodeValue { None = 0x0, OnlineBackup = 0x01, LocalBackup = 0x02, LocalBackupWithReplication = 0x04, BackuptoAmazonS3=0x08, BackuptoWindowsAzure=0x10, BackuptoAliYun=0x20, BackuptoHuaWeiCloud=0x40};
        /// <summary>
        /// These are plain values rather than independent bits: 0x03 equals the first two values
        /// OR-ed together.
        /// </summary>
        public enum indexLocation { None = 0x0, IndexUsedInBackupOnDataAgent = 0x01, IndexStoredinCloud = 0x02, IndexStoredatLocalBackuponDataAgent =0x03 };
        public RX_dataset() : base(NodeName) { }
        /// <summary>
        /// Fills the attributes by parsing an XML string through the base FromXml, using the same
        /// key list as the node constructor.
        /// </summary>
        public RX_dataset(string xml) : base(NodeName) { FromXml(xml, Enum.GetNames(typeof(AttributeKey))); }
        public RX_dataset(XPathNavigator nv) : base(NodeName)
        {
           if (nv.HasAttributes)
           {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
           }
        }
     
        public static string NodeName
        {
            get { return "dataset"; }
        }

        /// <summary>
        /// Matches "dataset" elements at any depth and sorts them by the name attribute as text. It
        /// returns null, not an empty list, when none match.
        /// </summary>
        public static List<RX_dataset> fromXml2List(string xml)
        {
            List<RX_dataset> fileList = null;
            XmlDocument orderDoc = new XmlDocument();
            orderDoc.LoadXml(xml);
            XPathNavigator nav = orderDoc.CreateNavigator();
            XPathExpression expr = nav.Compile(@"//" + NodeName);
            expr.AddSort("@" + AttributeKey.name.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);
            XPathNodeIterator iterator = nav.Select(expr);
            if (iterator.Count > 0)
            {
                fileList = new List<RX_dataset>();
                while (iterator.MoveNext())
                {
                    fileList.Add(new RX_dataset(iterator.Current));

                }
            }

            return fileList;
        }


        public string P_id
        {
            get { return GetAttribute(AttributeKey.id.ToString()); }
            set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }
       
        public string P_agent_id
        {
            get { return GetAttribute(AttributeKey.agent_id.ToString()); }
            set { SetAttribute(AttributeKey.agent_id.ToString(), value.ToString()); }
        }

        public string P_name
        {
            get { return GetAttribute(AttributeKey.name.ToString()); }
            set { SetAttribute(AttributeKey.name.ToString(), FormatXml(value.ToString())); }
        }
        
        /// <summary>
        /// Returns the name of the first capability bit found, checked in the order MOUNTIMAGE,
        /// BACKUP, REPLICATION, TSR. A value carrying several capabilities therefore reports only
        /// one of them, and a value with none of these bits reports NONE.
        /// </summary>
        public string P_capabilityString
        {
            get {
                int cap = P_capability;
                if ((cap & (int)RSC_agentcapability.MOUNTIMAGE) > 0) { return RSC_agentcapability.MOUNTIMAGE.ToString(); }
                if ((cap & (int)RSC_agentcapability.BACKUP) > 0) { return RSC_agentcapability.BACKUP.ToString(); }
                if ((cap & (int)RSC_agentcapability.REPLICATION) > 0) { return RSC_agentcapability.REPLICATION.ToString(); }
                if ((cap & (int)RSC_agentcapability.TSR) > 0) { return RSC_agentcapability.TSR.ToString(); }
                return RSC_agentcapability.NONE.ToString();
            }
        }
        
        /// <summary>
        /// A missing or non-numeric capability makes the getter throw, and the same happens to
        /// P_capabilityString, which reads it.
        /// </summary>
        public int P_capability
        {
            get
            {
                return Int32.Parse(GetAttribute(AttributeKey.capability.ToString()));
            }
            set { SetAttribute(AttributeKey.capability.ToString(), value.ToString()); }
        }
          
        public int P_backupmode
        {
            get
            {
                return Int32.Parse(GetAttribute(AttributeKey.backupmode.ToString()));
            }
            set { SetAttribute(AttributeKey.backupmode.ToString(), value.ToString()); }
        }

        /// <summary>
        /// This property and the ones below it up to P_communityId are read-only. Their values come
        /// only from the attributes parsed from XML.
        /// </summary>
        public string P_dataagent
        {
            get
            {
                return GetAttribute(AttributeKey.dataagent_hostname.ToString());
            }
        }
        public string P_dataagent_username
        {
            get
            {
                return GetAttribute(AttributeKey.dataagent_username.ToString());
            }
        }

      
        public string P_agent
        {
            get
            {
                return GetAttribute(AttributeKey.agent_name.ToString());
            }
        }
        public string P_community
        {
            get
            {
                return GetAttribute(AttributeKey.community_name.ToString());
            }
        }
        public string P_communityId
        {
            get
            {
                return GetAttribute(AttributeKey.community_id.ToString());
            }
        }

        /// <summary>
        /// If the attribute is missing or not numeric, TryParse sets size to 0, so the getter
        /// returns 0 instead of throwing.
        /// </summary>
        public long P_sizeinbytes
        {
            get
            {
                long size = 0;
                long.TryParse(GetAttribute(AttributeKey.sizeinbytes.ToString()), out size);
                return size;
            }
            set { SetAttribute(AttributeKey.sizeinbytes.ToString(), value.ToString()); }
        }
        public string P_sizeinbytesString
        {
            get { return FormatBytes(P_sizeinbytes); }
        }    

        public long P_storagesizeinbytes
        {
            get
            {
                long size = 0;
                long.TryParse(GetAttribute(AttributeKey.storagesizeinbytes.ToString()), out size);
                return size;
            }
            set { SetAttribute(AttributeKey.storagesizeinbytes.ToString(), value.ToString()); }
        }
        /// <summary>
        /// Only an explicitly negative stored size shows "n/a". A missing size reads as 0 through
        /// TryParse and is formatted as zero bytes.
        /// </summary>
        public string P_storagesizeinbytesString
        {
            get {
                if (P_storagesizeinbytes < 0)
                {
                    return "n/a";
                }
                return FormatBytes(P_storagesizeinbytes); }
        }
        /// <summary>
        /// Unlike the size getters, this getter uses Int32.Parse and throws on a missing or
        /// non-numeric value.
        /// </summary>
        public int P_fileversions
        {
            get
            {
                return Int32.Parse(GetAttribute(AttributeKey.fileversions.ToString()));
            }
            set { SetAttribute(AttributeKey.fileversions.ToString(), value.ToString()); }
        }

        
        public int P_attr
        {
            get
            {
                return Int32.Parse(GetAttribute(AttributeKey.attr.ToString()));
            }
            set { SetAttribute(AttributeKey.attr.ToString(), value.ToString()); }
        }
        /// <summary>
        /// Checks the flags in the order Offline, MarkForDelete, Disabled, Detached and returns the
        /// first one set. For example, 0x05 (Disabled plus Detached) gives "Disabled". Values with
        /// only Obsoleted or NotExist set give "Enabled".
        /// </summary>
        public string P_attrString
        {
            get
            {
                int iattr = P_attr;
                if ((iattr & (int)attrValue.Offline) > 0) { return attrValue.Offline.ToString(); }
                if ((iattr & (int)attrValue.MarkForDelete) > 0) { return attrValue.MarkForDelete.ToString(); }
                if ((iattr & (int)attrValue.Disabled) > 0) { return attrValue.Disabled.ToString(); }
                if ((iattr & (int)attrValue.Detached) > 0) { return attrValue.Detached.ToString(); }
                return "Enabled";
            }
        }

        /// <summary>
        /// Zero or a negative timestamp means unset and maps to DateTime.MinValue in both
        /// directions. A missing attribute makes double.Parse throw.
        /// </summary>
        public DateTime P_ctime
        {
            get
            {
                double unixvalue = double.Parse(GetAttribute(AttributeKey.ctime.ToString()));
                if (unixvalue <= 0)
                {
                    return DateTime.MinValue;
                }
                return Parse(unixvalue);
            }
            set
            {
                long unixvalue = 0;
                if (value != DateTime.MinValue)
                {
                    unixvalue = ToUnixTimeStampMS(value);
                }
                SetAttribute(AttributeKey.ctime.ToString(), unixvalue.ToString());
            }
        }
      
        /// <summary>
        /// Uses TryParse, so a missing or invalid value becomes 0 and reads as DateTime.MinValue
        /// instead of throwing, unlike P_ctime.
        /// </summary>
        public DateTime P_last_task_time
        {
            get
            {
                double unixvalue = 0;
                double.TryParse(GetAttribute(AttributeKey.last_task_time.ToString()), out unixvalue);
                if (unixvalue <= 0)
                {
                    return DateTime.MinValue;
                }
                return Parse(unixvalue);
            }
            set
            {
                long unixvalue = 0;
                if (value != DateTime.MinValue)
                {
                    unixvalue = ToUnixTimeStampMS(value);
                }
                SetAttribute(AttributeKey.last_task_time.ToString(), unixvalue.ToString());
            }
        }
        public string P_notes
        {
            get
            {
                return GetAttribute(AttributeKey.notes.ToString());
            }
            set { SetAttribute(AttributeKey.notes.ToString(), FormatXml(value.ToString())); }
        }
        /// <summary>
        /// The initial -1 does not survive a failed parse, because int.TryParse sets its out value
        /// to 0 on failure. A missing attribute therefore reads as 0.
        /// </summary>
        public int P_last_taskstate_id
        {
            get
            {
                int value = -1;
                int.TryParse(GetAttribute(AttributeKey.last_taskstate_id.ToString()), out value);
                return value;
            }
            set
            {
                SetAttribute(AttributeKey.last_taskstate_id.ToString(), value.ToString());
            }
        }

        /// <summary>
        /// Returns "" both when the stored state is not an integer and when it matches none of the
        /// listed RSC_taskstate values. Otherwise it returns the matching enum member's name.
        /// </summary>
        public string P_taskstateString
        {
            get
            {
                int stateValue = -1;
                if (!int.TryParse(GetAttribute(AttributeKey.last_taskstate_id.ToString()), out stateValue))
                {
                    return "";
                }

                if (stateValue == (int)RSC_taskstate.TASKSTATE_COMPLETED_WITH_ERROR) return ((RSC_taskstate)RSC_taskstate.TASKSTATE_COMPLETED_WITH_ERROR).ToString();
                if (stateValue == (int)RSC_taskstate.TASKSTATE_NOT_PROCESSED) return ((RSC_taskstate)RSC_taskstate.TASKSTATE_NOT_PROCESSED).ToString();
                if (stateValue == (int)RSC_taskstate.TASKSTATE_KILLING) return ((RSC_taskstate)RSC_taskstate.TASKSTATE_KILLING).ToString();
                if (stateValue == (int)RSC_taskstate.TASKSTATE_CONNECTION_TRY) return ((RSC_taskstate)RSC_taskstate.TASKSTATE_CONNECTION_TRY).ToString();
                if (stateValue == (int)RSC_taskstate.TASKSTATE_MAINTENANCE) return ((RSC_taskstate)RSC_taskstate.TASKSTATE_MAINTENANCE).ToString();
                if (stateValue == (int)RSC_taskstate.TASKSTATE_FAILED) return ((RSC_taskstate)RSC_taskstate.TASKSTATE_FAILED).ToString();
                if (stateValue == (int)RSC_taskstate.TASKSTATE_IMPOSSIBLE) return ((RSC_taskstate)RSC_taskstate.TASKSTATE_IMPOSSIBLE).ToString();
                if (stateValue == (int)RSC_taskstate.TASKSTATE_FATAL_ERROR) return ((RSC_taskstate)RSC_taskstate.TASKSTATE_FATAL_ERROR).ToString();
                if (stateValue == (int)RSC_taskstate.TASKSTATE_COMPLETED) return ((RSC_taskstate)RSC_taskstate.TASKSTATE_COMPLETED).ToString();
                if (stateValue == (int)RSC_taskstate.TASKSTATE_WAIT_FOR_START) return ((RSC_taskstate)RSC_taskstate.TASKSTATE_WAIT_FOR_START).ToString();
                if (stateValue == (int)RSC_taskstate.TASKSTATE_SUSPENDED) return ((RSC_taskstate)RSC_taskstate.TASKSTATE_SUSPENDED).ToString();
                if (stateValue == (int)RSC_taskstate.TASKSTATE_SCHEDULED) return ((RSC_taskstate)RSC_taskstate.TASKSTATE_SCHEDULED).ToString();
                if (stateValue == (int)RSC_taskstate.TASKSTATE_RUNNING) return ((RSC_taskstate)RSC_taskstate.TASKSTATE_RUNNING).ToString();

                return "";
            }
        }

        public string P_last_task_id
        {
            get
            {
                return GetAttribute(AttributeKey.last_task_id.ToString());
            }
            // Task ids, like the folder and repository fields below, go through FormatXml on
            // write.
            set { SetAttribute(AttributeKey.last_task_id.ToString(), FormatXml(value.ToString())); }
        }

        public string P_last_completed_task_id
        {
            get
            {
                return GetAttribute(AttributeKey.last_completed_task_id.ToString());
            }
            set { SetAttribute(AttributeKey.last_completed_task_id.ToString(), FormatXml(value.ToString())); }
        }

        public string P_localbackupfolder
        {
            get
            {
                return GetAttribute(AttributeKey.localbackupfolder.ToString());
            }
            set { SetAttribute(AttributeKey.localbackupfolder.ToString(), FormatXml(value.ToString())); }
        }

        public string P_syncrepository_id
        {
            get
            {
                return GetAttribute(AttributeKey.syncrepository_id.ToString());
            }
            set { SetAttribute(AttributeKey.syncrepository_id.ToString(), FormatXml(value.ToString())); }
        }

        public string P_syncrepository_name
        {
            get
            {
                return GetAttribute(AttributeKey.syncrepository_name.ToString());
            }
            set { SetAttribute(AttributeKey.syncrepository_name.ToString(), FormatXml(value.ToString())); }
        }

        /// <summary>
        /// Returns the dataset name, so any control or log that converts the object to a string
        /// shows the name.
        /// </summary>
        public override string ToString()
        {
            return P_name;
        }

    }
}
