/*
 * Wraps a console_retention_list_get element with three attribute keys. It has no fromXml2List, so
 * instances come only from its navigator, XML-string or empty constructor.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_retention_list_get : RX_base
    {
        public enum AttributeKey
        {
        	cloud_id,
        	eventcode_id,
        	message,
        };

        public RX_console_retention_list_get(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_retention_list_get(String xml)
            : base(NodeName)
        {
            // The enum names are passed as the keys FromXml should look for.
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_retention_list_get()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_retention_list_get"; }
        }

    }
}
