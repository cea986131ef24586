/*
 * Wraps a console_update_list_get element keyed by entity_id and platform. It is built from a
 * navigator, an XML string or empty, and has no list helper.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_update_list_get : RX_base
    {
        public enum AttributeKey
        {
        	entity_id,
        	platform,
        };

        public RX_console_update_list_get(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_update_list_get(String xml)
            : base(NodeName)
        {
            // Enum names serve as the attribute keys FromXml reads.
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_update_list_get()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_update_list_get"; }
        }

    }
}
