/*
 * Wraps an agenttype_license element as an RX_base attribute record, with typed accessors for an
 * agent type's id, name and operating system fields and for its licensed and used counts. A record
 * is built from a navigator, built from an XML string that FromXml handles with the AttributeKey
 * names, or starts empty for the setters to fill.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable]
    public class RX_agenttype_license : RX_base
    {
        public enum AttributeKey
        {
            id,
            name,
            os_category,
            os_name,
            os_version,
            os_arch,
            licensed,
            used
        }

        /// <summary>
        /// The record is filled only when the node has attributes; for a node without attributes,
        /// ParseAttributes is not called.
        /// </summary>
        public RX_agenttype_license(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_agenttype_license(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_agenttype_license()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get
            {
                return "agenttype_license";
            }
        }

        /// <summary>
        /// Id, licensed and used are stored as text and parsed with int.Parse on each read, so a
        /// non-integer value throws at read time rather than at load time.
        /// </summary>
        public int P_id
        {
            get { return int.Parse(GetAttribute(AttributeKey.id.ToString())); }
            set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }

        public int P_licensed
        {
            get { return int.Parse(GetAttribute(AttributeKey.licensed.ToString())); }
            set { SetAttribute(AttributeKey.licensed.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Every setter calls value.ToString(), so assigning null to a string property throws
        /// NullReferenceException.
        /// </summary>
        public String P_name
        {
            get { return GetAttribute(AttributeKey.name.ToString()); }
            set { SetAttribute(AttributeKey.name.ToString(), value.ToString()); }
        }

        public String P_os_category
        {
            get { return GetAttribute(AttributeKey.os_category.ToString()); }
            set { SetAttribute(AttributeKey.os_category.ToString(), value.ToString()); }
        }

        public String P_os_name
        {
            get { return GetAttribute(AttributeKey.os_name.ToString()); }
            set { SetAttribute(AttributeKey.os_name.ToString(), value.ToString()); }
        }

        public String P_os_version
        {
            get { return GetAttribute(AttributeKey.os_version.ToString()); }
            set { SetAttribute(AttributeKey.os_version.ToString(), value.ToString()); }
        }

        public String P_os_arch
        {
            get { return GetAttribute(AttributeKey.os_arch.ToString()); }
            set { SetAttribute(AttributeKey.os_arch.ToString(), value.ToString()); }
        }

        public int P_used
        {
            get { return int.Parse(GetAttribute(AttributeKey.used.ToString())); }
            set { SetAttribute(AttributeKey.used.ToString(), value.ToString()); }
        }
    }
}
