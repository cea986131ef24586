/*
 * Wraps one "dataserver_license" XML element, whose values RX_base keeps as string attributes, and
 * exposes the OS category and the licensed and used counts. The object is filled either from an
 * XPath node or from an XML string, and in both cases the AttributeKey names are passed to the
 * base parser. The two counts are parsed each time they are read, so a non-numeric stored value
 * makes the getter throw.
 */
using RSConstants;
using System;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable()]
    public class RX_dataserver_license : RX_base
    {
        /// <summary>
        /// The member names are used verbatim as the XML attribute names, so renaming a member
        /// changes which attribute is read and written.
        /// </summary>
        public enum AttributeKey { os_category, licensed, used};

        public RX_dataserver_license(XPathNavigator nv) : base(NodeName)
        {
            // A node without attributes leaves the object empty, and the numeric getters then have
            // nothing to parse.
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_dataserver_license(string xml) : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_dataserver_license() : base(NodeName) { }
     
        public static string NodeName
        {
            get { return "dataserver_license"; }
        }

        public string P_os_category
        {
            get { return GetAttribute(AttributeKey.os_category.ToString()); }
            set { SetAttribute(AttributeKey.os_category.ToString(), value.ToString()); }
        }

        public int P_licensed
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.licensed.ToString())); }
            set { SetAttribute(AttributeKey.licensed.ToString(), value.ToString()); }
        }

        public int P_used
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.used.ToString())); }
            set { SetAttribute(AttributeKey.used.ToString(), value.ToString()); }
        }

    }
    
}
