/*
 * Wraps a "dataserver" element as typed properties over string attributes kept by RX_base, and
 * turns an XML document into a list or an id-keyed map of such objects. Constructors pass NodeName
 * to the base, then either copy attributes from a navigator or hand a whole XML string to FromXml;
 * both limit the names to AttributeKey. Each P_ property reads and writes one attribute,
 * converting numbers, timestamps and flag sets to and from text. IsWindows, IsLinux, IsMac and
 * P_attrString derive their values from those properties. Both converters parse the text with
 * XmlDocument and build one object per matched element.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;

namespace QuariTix
{
    [Serializable()]
    public class RX_dataserver : RX_base
    {
        #region "declaration"
        /// <summary>
        /// Member names double as attribute names: each key is turned into text with ToString, and
        /// Enum.GetNames passes the full set to ParseAttributes and FromXml, so an attribute has to
        /// be listed here to be passed along.
        /// </summary>
        public enum AttributeKey
        {
            id,
            cloud_id,
            dataserverpool_id,
            name,
            hostname,
            port,
            version,
            os_name,
            os_version,
            os_arch,
            attr,
            ctime,
            notes,
            processorcount,
            firewall_hostname,
            firewall_port,
            firewall_enabled,
            platform,
            capability,
            mode,
            indexpath,
            licensed,
            freespace,
            totalspace,
        }

        #endregion

        #region Constructor/Initialization
        public static string NodeName { get { return "dataserver"; } }

        public RX_dataserver(XPathNavigator nv)
            : base(RX_dataserver.NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(RX_dataserver.AttributeKey)), nv);
        }
        public RX_dataserver(string xml)
            : base(RX_dataserver.NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(RX_dataserver.AttributeKey)));
        }

        public RX_dataserver()
            : base(RX_dataserver.NodeName)
        {
        }
        #endregion

 
        #region XML Convertor
        /// <summary>
        /// Selects every dataserver element at any depth with "//dataserver" and wraps each one in
        /// document order. If nothing matches, the empty list created at the start is returned, not
        /// null. Malformed XML makes LoadXml throw XmlException.
        /// </summary>
        public static List<RX_dataserver> fromXml2List(string xml)
        {
            List<RX_dataserver> lst = new List<RX_dataserver>();
            XmlDocument oXmlDoc = new XmlDocument();
            oXmlDoc.LoadXml(xml);
            XPathNavigator nv = oXmlDoc.CreateNavigator();
            string nodePath = string.Format("//{0}", RX_dataserver.NodeName);
            XPathNodeIterator iterate = nv.Select(nodePath);
            if (iterate.Count > 0)
            {
                lst = new List<RX_dataserver>();
                while (iterate.MoveNext())
                {
                    RX_dataserver nn = new RX_dataserver(iterate.Current);
                    lst.Add(nn);
                }
            }
            return lst;
        }

        /// <summary>
        /// Builds a map from each dataserver's id attribute to its object, and returns null when
        /// the document has no dataserver element. Dictionary.Add throws ArgumentException if two
        /// elements share an id, so ids must be unique within the input.
        /// </summary>
        public static Dictionary<string,RX_dataserver> fromXml2Map(string xml)
        {
            Dictionary<string,RX_dataserver> lst = null;
            XmlDocument oXmlDoc = new XmlDocument();
            oXmlDoc.LoadXml(xml);
            XPathNavigator nv = oXmlDoc.CreateNavigator();
            XPathExpression nodePath = nv.Compile(string.Format("//{0}", RX_dataserver.NodeName));
            // Sorts the matched nodes by their name attribute as ascending text with no case
            // preference, so objects are built and added in name order rather than document order.
            nodePath.AddSort("@" + RX_dataserver.AttributeKey.name.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);

            XPathNodeIterator iterate = nv.Select(nodePath);
            if (iterate.Count > 0)
            {
                 lst = new Dictionary<string,RX_dataserver>();
                while (iterate.MoveNext())
                {
                    RX_dataserver nn = new RX_dataserver(iterate.Current);
                    lst.Add(nn.GetAttribute(RX_dataserver.AttributeKey.id.ToString()),nn);
                }
            }
            return lst;
        }
        #endregion
  
        #region User-defined helpers
        public string P_id
        {
            get
            {
                return GetAttribute(RX_dataserver.AttributeKey.id.ToString());
            }
            set
            {
                // Calling ToString on the value makes a null assignment throw
                // NullReferenceException; the same holds for every setter in this class.
                SetAttribute(RX_dataserver.AttributeKey.id.ToString(), value.ToString());
            }
        }
        public string P_cloud_id
        {
            get
            {
                return GetAttribute(RX_dataserver.AttributeKey.cloud_id.ToString());
            }
            set
            {
                SetAttribute(RX_dataserver.AttributeKey.cloud_id.ToString(), value.ToString());
            }
        }
        public string P_dataserverpool_id
        {
            get
            {
                return GetAttribute(RX_dataserver.AttributeKey.dataserverpool_id.ToString());
            }
            set
            {
                SetAttribute(RX_dataserver.AttributeKey.dataserverpool_id.ToString(), value.ToString());
            }
        }
        public string P_name
        {
            get
            {
                return GetAttribute(RX_dataserver.AttributeKey.name.ToString());
            }
            set
            {
                // The name is passed through FormatXml before it is stored, unlike hostname or
                // version; notes get the same treatment.
                SetAttribute(RX_dataserver.AttributeKey.name.ToString(), FormatXml(value.ToString()));
            }
        }
        public string P_hostname
        {
            get
            {
                return GetAttribute(RX_dataserver.AttributeKey.hostname.ToString());
            }
            set
            {
                SetAttribute(RX_dataserver.AttributeKey.hostname.ToString(), value.ToString());
            }
        }
        public int P_port
        {
            get
            {
                // int.Parse throws FormatException if the stored text is empty or not a whole
                // number; the same applies to P_processorcount, P_capability and P_attr.
                return int.Parse(GetAttribute(RX_dataserver.AttributeKey.port.ToString()));
            }
            set
            {
                SetAttribute(RX_dataserver.AttributeKey.port.ToString(), value.ToString());
            }
        }
        public string P_version
        {
            get
            {
                return GetAttribute(RX_dataserver.AttributeKey.version.ToString());
            }
            set
            {
                SetAttribute(RX_dataserver.AttributeKey.version.ToString(), value.ToString());
            }
        }
        public bool IsWindows
        {
            get
            {
                // The test lowercases the OS name and looks for a substring, so "Windows Server"
                // and "windows 10" both count; a null name yields false rather than throwing.
                return P_os_name != null && P_os_name.ToLower().Contains("windows");

            }
        }
        public bool IsLinux
        {
            get
            {
                return P_os_name != null && P_os_name.ToLower().Contains("linux");

            }
        }
        public bool IsMac
        {
            get
            {
                return P_os_name != null && P_os_name.ToLower().Contains("mac");

            }
        }
        public string P_os_name
        {
            get
            {
                return GetAttribute(RX_dataserver.AttributeKey.os_name.ToString());
            }
            set
            {
                SetAttribute(RX_dataserver.AttributeKey.os_name.ToString(), value.ToString());
            }
        }
        public string P_os_version
        {
            get
            {
                return GetAttribute(RX_dataserver.AttributeKey.os_version.ToString());
            }
            set
            {
                SetAttribute(RX_dataserver.AttributeKey.os_version.ToString(), value.ToString());
            }
        }
        public string P_os_arch
        {
            get
            {
                return GetAttribute(RX_dataserver.AttributeKey.os_arch.ToString());
            }
            set
            {
                SetAttribute(RX_dataserver.AttributeKey.os_arch.ToString(), value.ToString());
            }
        }
        public int P_processorcount
        {
            get
            {
                return int.Parse(GetAttribute(RX_dataserver.AttributeKey.processorcount.ToString()));
            }
            set
            {
                SetAttribute(RX_dataserver.AttributeKey.processorcount.ToString(), value.ToString());
            }
        }

        public int P_capability
        {
            get
            {
                // Stored as a plain integer. capabilityValue names its values, with All as 0 and
                // the rest as single bits, so 3 equals Restore | Prune.
                return int.Parse(GetAttribute(RX_dataserver.AttributeKey.capability.ToString()));
            }
            set
            {
                SetAttribute(RX_dataserver.AttributeKey.capability.ToString(), value.ToString());
            }
        }

        public enum capabilityValue
        {
            All=0,
            Restore=1,
            Prune=2,
            TestRestore=4
        }

        public enum os_categoryValue
        {
            All=0,
            Windows=1,
            Linux=2
        }

        public enum modeValue
        {
            SelvoVan=0,
            PersonalCloud=1
        }

        public int P_attr
        {
            get
            {
                return int.Parse(GetAttribute(RX_dataserver.AttributeKey.attr.ToString()));
            }
            set
            {
                SetAttribute(RX_dataserver.AttributeKey.attr.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// The flags are separate bits, so several can be set at once in P_attr; for example 9 is
        /// Disabled | Offline.
        /// </summary>
        public enum attrValue
        {
            Disabled = 0x00000001,
            MarkForDelete = 0x00000002,
            Detached = 0x00000004,
            Offline = 0x00000008,
            NotExist = 0x00000010
        }

        /// <summary>
        /// Reports one status by checking the flags in the order Offline, MarkForDelete, Disabled,
        /// Detached, so the first hit wins. For example, attr 9 (Offline + Disabled) gives
        /// "Offline" and attr 6 (MarkForDelete + Detached) gives "MarkForDelete". With none of
        /// those four bits set, including 0 or 16 (NotExist alone), it returns "Online".
        /// </summary>
        public string P_attrString
        {
            get
            {
                int nAttr = P_attr;
                if ((nAttr & (int)attrValue.Offline) > 0)
                    return attrValue.Offline.ToString();
                else if ((nAttr & (int)attrValue.MarkForDelete) > 0)
                    return attrValue.MarkForDelete.ToString();
                else if ((nAttr & (int)attrValue.Disabled) > 0)
                    return attrValue.Disabled.ToString();
                else  if ((nAttr & (int)attrValue.Detached) > 0)
                    return attrValue.Detached.ToString();
                else
                    return "Online";
            }
        }
        public DateTime P_ctime
        {
            get
            {
                // The attribute is parsed as a double. Zero or a negative value means no time was
                // set and maps to DateTime.MinValue; any other value goes through Parse.
                double ctime = double.Parse(GetAttribute(RX_dataserver.AttributeKey.ctime.ToString()));
                if (ctime <= 0)
                    return DateTime.MinValue;
                else
                    return Parse(ctime);
            }
            set
            {
                //get Unix Timestamp
                long timestamp = 0;
                // DateTime.MinValue is stored as 0, which the getter turns back into MinValue, so
                // an unset time survives a round trip. Other times are stored as the
                // ToUnixTimeStampMS result.
                if (value != DateTime.MinValue)
                    timestamp = ToUnixTimeStampMS(value);
                SetAttribute(RX_dataserver.AttributeKey.ctime.ToString(), timestamp.ToString());
            }
        }
        public string P_notes
        {
            get
            {
                return GetAttribute(RX_dataserver.AttributeKey.notes.ToString());
            }
            set
            {
                SetAttribute(RX_dataserver.AttributeKey.notes.ToString(), FormatXml(value.ToString()));
            }
        }
        #endregion
     }
}
