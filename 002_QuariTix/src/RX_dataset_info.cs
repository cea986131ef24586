/*
 * Turns "dataset_info" XML elements into read-mostly status objects that RX_base backs with string
 * attributes: backup state, sizes, last-backup times, error counts and mode. fromXml2List parses a
 * whole document into a list of them, in document order. Each getter parses its attribute on every
 * access. Some treat a null or empty value as a default (-1 or 0), while others use Parse and
 * throw. State codes and flag masks are mapped to display strings by fixed checks against the
 * local enums and against RX_dataset.backupmodeValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable()]
    public class RX_dataset_info : RX_base
    {
        /// <summary>
        /// The member names are the XML attribute names handed to the base parser.
        /// </summary>
        public enum AttributeKey { id, name, dataagent_id, dataagent_hostname, agenttype_id, agenttype, backupstate_id, datasetSize, lastbackup, lastbackupendtime, processedSize, transferedSize, task_id, attr, latefor, fileerrors, lastbackup_id, backupmode };
        public enum attrValue { Disabled = 0x01, MarkForDelete = 0x02, Detached = 0x04, Offline = 0x08, NotExist = 0x10 };
        /// <summary>
        /// Sequential state codes, not bit flags. They are compared with == and never masked.
        /// </summary>
        public enum datasetStateValue { NotInstalled = 0x0, NotConfigured = 0x01, Failed = 0x02, NotConnected = 0x03, Suspended = 0x04, Killed = 0x05, Maintenance = 0x06, Running = 0x07, Completed = 0x08 };

        public RX_dataset_info(XPathNavigator nv) : base(NodeName)
        {
           if (nv.HasAttributes)
           {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
           }
        }

        public RX_dataset_info() : base(NodeName) { }
     
        public static string NodeName
        {
            get { return "dataset_info"; }
        }

        /// <summary>
        /// Unlike the other list builders, this one starts from an empty list, so it returns an
        /// empty list rather than null when nothing matches. It does not sort.
        /// </summary>
        public static List<RX_dataset_info> fromXml2List(string xml)
        {
            List<RX_dataset_info> fileList = new List<RX_dataset_info>();
            XmlDocument orderDoc = new XmlDocument();
            orderDoc.LoadXml(xml);
            XPathNavigator nav = orderDoc.CreateNavigator();
            XPathExpression expr = nav.Compile(@"//" + NodeName);
            XPathNodeIterator iterator = nav.Select(expr);
            if (iterator.Count > 0)
            {
                fileList = new List<RX_dataset_info>();
                while (iterator.MoveNext())
                {
                    fileList.Add(new RX_dataset_info(iterator.Current));

                }
            }

            return fileList;
        }


        public string P_id
        {
            get { return GetAttribute(AttributeKey.id.ToString()); }
            set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }
       
        public string P_name
        {
            get { return GetAttribute(AttributeKey.name.ToString()); }
            set { SetAttribute(AttributeKey.name.ToString(), value.ToString()); }
        }

        public string P_dataagent_id
        {
            get { return GetAttribute(AttributeKey.dataagent_id.ToString()); }
            set { SetAttribute(AttributeKey.dataagent_id.ToString(), value.ToString()); }
        }
        public string P_dataagent_hostname
        {
            get { return GetAttribute(AttributeKey.dataagent_hostname.ToString()); }
            set { SetAttribute(AttributeKey.dataagent_hostname.ToString(), value.ToString()); }
        }
        
        /// <summary>
        /// Read-only. A null or empty attribute gives -1, and any other non-numeric text makes
        /// Int32.Parse throw.
        /// </summary>
        public int P_backupstate_id
        {
            get
            {
                string result = GetAttribute(AttributeKey.backupstate_id.ToString());
                int iresult = -1;
                if (result != null)
                {
                    if (result.Length > 0)
                    {
                        iresult = Int32.Parse(result);
                    }
                }
                return iresult;
            }            
        }

        /// <summary>
        /// True for the states NotInstalled (0), NotConfigured (1), NotConnected (3), Running (7)
        /// and Completed (8). False for Failed, Suspended, Killed, Maintenance and for a missing
        /// state (-1). The attribute is re-parsed for each comparison.
        /// </summary>
        public bool P_IsLate
        {
            get
            {
                if (P_backupstate_id == (int)datasetStateValue.NotInstalled || P_backupstate_id == (int)datasetStateValue.NotConfigured || P_backupstate_id == (int)datasetStateValue.NotConnected || P_backupstate_id == (int)datasetStateValue.Running || P_backupstate_id == (int)datasetStateValue.Completed) return true;
                return false;
            }
        }

        /// <summary>
        /// Maps each known state code to its enum name. A missing state (-1) or an unlisted code
        /// gives "Unknown".
        /// </summary>
        public string P_backupstateString
        {
            get
            {
                int stateValue = P_backupstate_id;
                if (stateValue == (int)datasetStateValue.NotInstalled) { return datasetStateValue.NotInstalled.ToString(); }
                if (stateValue == (int)datasetStateValue.NotConfigured) { return datasetStateValue.NotConfigured.ToString(); }
                if (stateValue == (int)datasetStateValue.Failed) { return datasetStateValue.Failed.ToString(); }
                if (stateValue == (int)datasetStateValue.NotConnected) { return datasetStateValue.NotConnected.ToString(); }
                if (stateValue == (int)datasetStateValue.Suspended) { return datasetStateValue.Suspended.ToString(); }
                if (stateValue == (int)datasetStateValue.Killed) { return datasetStateValue.Killed.ToString(); }
                if (stateValue == (int)datasetStateValue.Maintenance) { return datasetStateValue.Maintenance.ToString(); }
                if (stateValue == (int)datasetStateValue.Running) { return datasetStateValue.Running.ToString(); }
                if (stateValue == (int)datasetStateValue.Completed) { return datasetStateValue.Completed.ToString(); }
                return "Unknown";
            }
        }


        /// <summary>
        /// Uses double.Parse, so a missing lastbackup attribute throws. Zero or a negative value
        /// means there has been no backup and maps to DateTime.MinValue.
        /// </summary>
        public DateTime P_lastbackup
        {
            get
            {
                double unixvalue = double.Parse(GetAttribute(AttributeKey.lastbackup.ToString()));
                if (unixvalue <= 0)
                {
                    return DateTime.MinValue;
                }
                return Parse(unixvalue);
            }
        }

        /// <summary>
        /// Gives "" when there has been no backup. Otherwise it gives the date part, formatted by
        /// the current culture's short date pattern.
        /// </summary>
        public string P_lastbackupString
        {
            get
            {
                double unixvalue = double.Parse(GetAttribute(AttributeKey.lastbackup.ToString()));
                if (unixvalue <= 0)
                {
                    return "";
                }
                return Parse(unixvalue).ToShortDateString();
            }
        }

        /// <summary>
        /// A null or empty attribute gives 0, and non-numeric text makes Int64.Parse throw.
        /// P_processedSize and P_transferedSize follow the same rule.
        /// </summary>
        public long P_datasetSize
        {
            get
            {
                string result = GetAttribute(AttributeKey.datasetSize.ToString());
                if (result != null)
                {
                    if (result.Length > 0)
                    {
                        return Int64.Parse(result);
                    }
                }
                return 0;
            }
            set { SetAttribute(AttributeKey.datasetSize.ToString(), value.ToString()); }
        }
        public string P_datasetSizeString
        {
            get { return FormatBytes(P_datasetSize); }
        }

        public long P_processedSize
        {
            get
            {
                string result = GetAttribute(AttributeKey.processedSize.ToString());
                if (result != null)
                {
                    if (result.Length > 0)
                    {
                        return Int64.Parse(result);
                    }
                }

                return 0;
            }
            set { SetAttribute(AttributeKey.processedSize.ToString(), value.ToString()); }
        }

        public string P_processedSizeString
        {
            get { return FormatBytes(P_processedSize); }
        }

        /// <summary>
        /// Read-only. The value comes only from parsed XML.
        /// </summary>
        public long P_transferedSize
        {
            get
            {
                string result = GetAttribute(AttributeKey.transferedSize.ToString());
                if (result != null)
                {
                    if (result.Length > 0)
                    {
                        return Int64.Parse(result);
                    }
                }
                return 0;
            }
        }
        public string P_transferedSizeString
        {
            get { return FormatBytes(P_transferedSize); }
        }
        
        /// <summary>
        /// Defaults to 0 when the attribute is absent, while P_backupstate_id defaults to -1.
        /// </summary>
        public int P_agenttype_id
        {
            get
            {
                string result = GetAttribute(AttributeKey.agenttype_id.ToString());
                int iresult = 0;
                if (result != null)
                {
                    if (result.Length > 0)
                    {
                        iresult = Int32.Parse(result);
                    }
                }
                return iresult;
            }
        }
        public string P_agenttypeString
        {
            get { return GetAttribute(AttributeKey.agenttype.ToString()); }
        }
        
        public string P_lastbackup_id
        {
            get
            {
                return GetAttribute(AttributeKey.lastbackup_id.ToString());
            }
        }

        /// <summary>
        /// A missing or non-numeric value makes the getter throw.
        /// </summary>
        public int P_latefor
        {
            get
            {
                return Int32.Parse(GetAttribute(AttributeKey.latefor.ToString()));
            }
            set { SetAttribute(AttributeKey.latefor.ToString(), value.ToString()); }
        }
        
        public int P_attr
        {
            get
            {
                return Int32.Parse(GetAttribute(AttributeKey.attr.ToString()));
            }
            set { SetAttribute(AttributeKey.attr.ToString(), value.ToString()); }
        }
        public long P_fileerrors
        {
            get
            {
                return Int64.Parse(GetAttribute(AttributeKey.fileerrors.ToString()));
            }
            set { SetAttribute(AttributeKey.fileerrors.ToString(), value.ToString()); }
        }
        /// <summary>
        /// Uses the same flag priority as the other classes, but reports "Online" instead of
        /// "Enabled" when no checked bit is set.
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
                return "Online";
            }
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
        /// Compares the whole value for equality, so only a mode holding exactly one of
        /// LocalBackup, LocalBackupWithReplication or OnlineBackup gets its own label. For example,
        /// 0x03 (Online plus Local) gives "All", and so do None and the cloud modes.
        /// </summary>
        public string P_backupmodeString
        {
            get
            {
                int backupMode = P_backupmode;
                if (backupMode == (int)RX_dataset.backupmodeValue.LocalBackup) { return "Local Backup"; }
                if (backupMode == (int)RX_dataset.backupmodeValue.LocalBackupWithReplication) { return "Local Backup + Replication"; }
                if (backupMode == (int)RX_dataset.backupmodeValue.OnlineBackup) { return "Online Backup"; }
                return "All";
            }
        }

        /// <summary>
        /// Reads the same lastbackup attribute as P_lastbackup, so the two always return the same
        /// value.
        /// </summary>
        public DateTime P_lastbackup_starttime
        {
            get
            {
                double unixvalue = double.Parse(GetAttribute(AttributeKey.lastbackup.ToString()));
                if (unixvalue <= 0)
                {
                    return DateTime.MinValue;
                }
                return Parse(unixvalue);
            }
        }

        /// <summary>
        /// Follows the same rule as the start time, but reads lastbackupendtime: zero or a negative
        /// value gives DateTime.MinValue, and a missing attribute throws.
        /// </summary>
        public DateTime P_lastbackup_endtime
        {
            get
            {
                double unixvalue = double.Parse(GetAttribute(AttributeKey.lastbackupendtime.ToString()));
                if (unixvalue <= 0)
                {
                    return DateTime.MinValue;
                }
                return Parse(unixvalue);
            }
        }
    }
}
