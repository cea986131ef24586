/*
 * Maps one "dataagent" element to a typed object over RX_base's attribute map. The constructors
 * fill the map from an XPath node or XML text using every AttributeKey name. Each P_ property
 * reads or writes one attribute as a string, converting numbers, flag bits and millisecond
 * timestamps on the way. The two static readers select every dataagent element in a document,
 * sorted by name, and return them keyed by id or as a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable]
    public class RX_dataagent:RX_base
    {
        /// <summary>
        /// Passed to the base constructor, so the inherited instance NodeName reports the same
        /// element name.
        /// </summary>
        public static String NodeName
        {
            get { return "dataagent"; }
        }

        /// <summary>
        /// Returns null when the document has no dataagent element. Keys come from each element's
        /// id attribute, so two elements with the same id make Add throw.
        /// </summary>
        public static Dictionary<String, RX_dataagent> fromXml2List(String xml)
        {
            Dictionary<String, RX_dataagent> list = null;
            XmlDocument xml_doc = new XmlDocument();
            xml_doc.XmlResolver = null;
            xml_doc.LoadXml(xml);
            XPathNavigator nv = xml_doc.CreateNavigator();
            XPathExpression expr = nv.Compile("//" + RX_dataagent.NodeName);
            // Sorts ascending by the name attribute, compared as text.
            expr.AddSort("@" + RX_dataagent.AttributeKey.name.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);
            XPathNodeIterator nodeIterator = nv.Select(expr);
            if (nodeIterator.Count > 0)
            {
                list = new Dictionary<string, RX_dataagent>();
                while (nodeIterator.MoveNext())
                {
                    RX_dataagent obj = new RX_dataagent(nodeIterator.Current);
                    list.Add(obj.GetAttribute(RX_dataagent.AttributeKey.id.ToString()), obj);
                }
            }
            return list;
        }

        /// <summary>
        /// Unlike fromXml2List, returns an empty list rather than null when nothing matches.
        /// </summary>
        public static List<RX_dataagent> fromXml2List2(String xml)
        {
            List<RX_dataagent> list = new List<RX_dataagent>();
            XmlDocument xml_doc = new XmlDocument();
            xml_doc.XmlResolver = null;
            xml_doc.LoadXml(xml);
            XPathNavigator nv = xml_doc.CreateNavigator();
            XPathExpression expr = nv.Compile("//" + RX_dataagent.NodeName);
            expr.AddSort("@" + RX_dataagent.AttributeKey.name.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);
            XPathNodeIterator nodeIterator = nv.Select(expr);
            if (nodeIterator.Count > 0)
            {
                list = new List<RX_dataagent>();
                while (nodeIterator.MoveNext())
                {
                    RX_dataagent obj = new RX_dataagent(nodeIterator.Current);
                    list.Add(obj);
                }
            }
            return list;
        }

        /// <summary>
        /// Member names double as XML attribute names: the constructors pass Enum.GetNames of this
        /// enum to ParseAttributes, so adding a member makes it parsed and, when non-empty, written
        /// out.
        /// </summary>
        public enum AttributeKey
        {
            id,
            cloud_id,
            dataagentpool_id,
            user_id,
            name,
            hostname,
            ip,
            port,
            version,
            os_release,
            os_name,
            os_version,
            os_arch,
            processorcount,
            dataquotabytes,
            accesscontrol,
            attr,
            ctime,
            notes,
            lastSyncTime,
            autoupdate,
            locale,
            tm,
            tmoffset,
            key,
            platform,
            licensed,
            os_category,
            username
        };

        public enum accesscontrolValue
        {
            None,
            DisableCrossDataAgentRestore
        }

        /// <summary>
        /// Single-bit flags combined in the attr attribute and decoded by P_attrString.
        /// </summary>
        public enum attrValue
        {
            Disabled = 0x0001,
            MarkForDelete = 0x0002,
            Detached = 0x0004,
            Offline = 0x0008,
            NotExist = 0x0010
        };

        /// <summary>
        /// Bit flags, with All as the zero value.
        /// </summary>
        public enum os_categoryValue
        {
            All = 0,
            Windows = 0x0001,
            Linux = 0x0002,
            Mac = 0x0004
        };

        /// <summary>
        /// An element without attributes leaves the map unset, so string getters then return null
        /// and numeric ones throw.
        /// </summary>
        public RX_dataagent(XPathNavigator nv)
            : base(RX_dataagent.NodeName)
        {
            if (nv.HasAttributes == true)
            {
                ParseAttributes(Enum.GetNames(typeof(RX_dataagent.AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Reads the first dataagent element found in the text through FromXml.
        /// </summary>
        public RX_dataagent(String xml)
            : base(RX_dataagent.NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(RX_dataagent.AttributeKey)));
        }

        public RX_dataagent()
            : base(RX_dataagent.NodeName)
        {

        }

        /// <summary>
        /// Returns the name attribute, or null when none was set.
        /// </summary>
        public override String ToString()
        {
            return GetAttribute(RX_dataagent.AttributeKey.name.ToString());
        }

        public String P_id
        {
            get { return GetAttribute(RX_dataagent.AttributeKey.id.ToString()); }
            set { SetAttribute(RX_dataagent.AttributeKey.id.ToString(), value.ToString()); }
        }

        public String P_cloud_id
        {
            get { return GetAttribute(RX_dataagent.AttributeKey.cloud_id.ToString()); }
            set { SetAttribute(RX_dataagent.AttributeKey.cloud_id.ToString(), value.ToString()); }
        }

        public String P_dataagentpool_id
        {
            get { return GetAttribute(RX_dataagent.AttributeKey.dataagentpool_id.ToString()); }
            set { SetAttribute(RX_dataagent.AttributeKey.dataagentpool_id.ToString(), value.ToString()); }
        }

        public String P_user_id
        {
            get { return GetAttribute(RX_dataagent.AttributeKey.user_id.ToString()); }
            set { SetAttribute(RX_dataagent.AttributeKey.user_id.ToString(), value.ToString()); }
        }

        public String P_username
        {
            get { return GetAttribute(RX_dataagent.AttributeKey.username.ToString()); }
            set { SetAttribute(RX_dataagent.AttributeKey.username.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Stores the value escaped through FormatXml, so "A&amp;B" is kept as "A&amp;amp;B" and
        /// the getter returns that escaped form.
        /// </summary>
        public String P_name
        {
            get { return GetAttribute(RX_dataagent.AttributeKey.name.ToString()); }
            set { SetAttribute(RX_dataagent.AttributeKey.name.ToString(), FormatXml(value.ToString())); }
        }

        public String P_hostname
        {
            get { return GetAttribute(RX_dataagent.AttributeKey.hostname.ToString()); }
            set { SetAttribute(RX_dataagent.AttributeKey.hostname.ToString(), value.ToString()); }
        }

        public String P_ip
        {
            get { return GetAttribute(RX_dataagent.AttributeKey.ip.ToString()); }
            set { SetAttribute(RX_dataagent.AttributeKey.ip.ToString(), value.ToString()); }
        }

        /// <summary>
        /// The attribute must be present and numeric; int.Parse throws on null, and also on the
        /// empty string that ParseAttributes stores for a missing attribute.
        /// </summary>
        public int P_port
        {
            get { return int.Parse(GetAttribute(RX_dataagent.AttributeKey.port.ToString())); }
            set { SetAttribute(RX_dataagent.AttributeKey.port.ToString(), value.ToString()); }
        }

        public String P_version
        {
            get { return GetAttribute(RX_dataagent.AttributeKey.version.ToString()); }
            set { SetAttribute(RX_dataagent.AttributeKey.version.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Each of these checks is a case-insensitive substring test on os_name; a null name gives
        /// false.
        /// </summary>
        public bool IsWindows
        {
            get
            {
                if (this.P_os_name != null && this.P_os_name.ToLower().Contains("windows"))
                    return true;
                return false;
            }
        }

        public bool IsLinux
        {
            get
            {
                if (this.P_os_name != null && this.P_os_name.ToLower().Contains("linux"))
                    return true;
                return false;
            }
        }

        public bool IsMac
        {
            get
            {
                if (this.P_os_name != null && this.P_os_name.ToLower().Contains("mac"))
                    return true;
                return false;
            }
        }

        public String P_os_release
        {
            get { return GetAttribute(RX_dataagent.AttributeKey.os_release.ToString()); }
            set { SetAttribute(RX_dataagent.AttributeKey.os_release.ToString(), value.ToString()); }
        }

        public String P_os_name
        {
            get { return GetAttribute(RX_dataagent.AttributeKey.os_name.ToString()); }
            set { SetAttribute(RX_dataagent.AttributeKey.os_name.ToString(), value.ToString()); }
        }

        public String P_os_version
        {
            get { return GetAttribute(RX_dataagent.AttributeKey.os_version.ToString()); }
            set { SetAttribute(RX_dataagent.AttributeKey.os_version.ToString(), value.ToString()); }
        }

        public String P_os_arch
        {
            get { return GetAttribute(RX_dataagent.AttributeKey.os_arch.ToString()); }
            set { SetAttribute(RX_dataagent.AttributeKey.os_arch.ToString(), value.ToString()); }
        }

        public int P_processorcount
        {
            get { return int.Parse(GetAttribute(RX_dataagent.AttributeKey.processorcount.ToString())); }
            set { SetAttribute(RX_dataagent.AttributeKey.processorcount.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Parsed with long.Parse, so a missing or empty value throws.
        /// </summary>
        public long P_dataquotabytes
        {
            get { return long.Parse(GetAttribute(RX_dataagent.AttributeKey.dataquotabytes.ToString())); }
            set { SetAttribute(RX_dataagent.AttributeKey.dataquotabytes.ToString(), value.ToString()); }
        }

        /// <summary>
        /// For example, 1073741824 equals rather than exceeds the GB divisor, so it prints as "1024
        /// MB".
        /// </summary>
        public String P_dataquotabytesString
        {
            get { return RX_dataagent.FormatBytes(P_dataquotabytes); }
        }

        public int P_attr
        {
            get { return int.Parse(GetAttribute(RX_dataagent.AttributeKey.attr.ToString())); }
            set { SetAttribute(RX_dataagent.AttributeKey.attr.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Reports one state, in a fixed precedence: Offline over MarkForDelete over Disabled over
        /// Detached. For example, attr 9 (Offline plus Disabled) gives "Offline", while 0, or
        /// NotExist alone, gives "Online".
        /// </summary>
        public String P_attrString
        {
            get
            {
                int v_attr = this.P_attr;
                if ((v_attr & (int)RX_dataagent.attrValue.Offline) > 0)
                    return RX_dataagent.attrValue.Offline.ToString();
                else if ((v_attr & (int)RX_dataagent.attrValue.MarkForDelete) > 0)
                    return RX_dataagent.attrValue.MarkForDelete.ToString();
                else if ((v_attr & (int)RX_dataagent.attrValue.Disabled) > 0)
                    return RX_dataagent.attrValue.Disabled.ToString();
                else if ((v_attr & (int)RX_dataagent.attrValue.Detached) > 0)
                    return RX_dataagent.attrValue.Detached.ToString();
                else
                    return "Online";
            }
        }

        /// <summary>
        /// Stored as milliseconds since 1970 in UTC. Zero or less reads as DateTime.MinValue, and
        /// setting MinValue writes "0", so MinValue round-trips.
        /// </summary>
        public DateTime P_ctime
        {
            get
            {
                double value = double.Parse(GetAttribute(RX_dataagent.AttributeKey.ctime.ToString()));
                if (value <= 0)
                    return DateTime.MinValue;
                return Parse(value);
            }
            set
            {
                long value1 = 0;
                if (value != DateTime.MinValue)
                    value1 = ToUnixTimeStampMS(value);
                SetAttribute(RX_dataagent.AttributeKey.ctime.ToString(), value1.ToString());
            }
        }

        /// <summary>
        /// Escaped through FormatXml on the way in, like P_name.
        /// </summary>
        public String P_notes
        {
            get { return GetAttribute(RX_dataagent.AttributeKey.notes.ToString()); }
            set { SetAttribute(RX_dataagent.AttributeKey.notes.ToString(), FormatXml(value.ToString())); }
        }

        /// <summary>
        /// Uses TryParse, so a missing or non-numeric value reads as 0 instead of throwing.
        /// </summary>
        public int P_accesscontrol
        {
            get
            {
                string value1 = GetAttribute(RX_dataagent.AttributeKey.accesscontrol.ToString());
                int value = 0;
                int.TryParse(value1, out value);
                return value;
            }
            set
            {
                SetAttribute(RX_dataagent.AttributeKey.accesscontrol.ToString(), value.ToString());
            }
        }
    }
}
