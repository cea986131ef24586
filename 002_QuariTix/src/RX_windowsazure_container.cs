/*
 * Wraps a windowsazure_container element whose only attribute key is containername. It can start
 * empty, wrap a navigator on an existing element, or parse an XML string through FromXml, and it
 * defines no property accessor for that key.
 */
using System;

namespace QuariTix
{
    public class RX_windowsazure_container : RX_base
    {
        public enum AttributeKey
        {
            containername
        }

        // for new and send to server
        public RX_windowsazure_container()
            : base(NodeName)
        { }

        // for wrap the XmlNode
        public RX_windowsazure_container(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            // Parsing is skipped for an element without attributes.
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_windowsazure_container(string xml)
            : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }


        public static string NodeName
        {
            get { return "windowsazure_container"; }
        }
    }
}
