/*
 * Wraps a console_alert_list_get XML element as an RX_base attribute set with names from
 * AttributeKey. It can be built empty, from a navigator (attributes are read only if present), or
 * from an XML string through FromXml.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_alert_list_get : QuariTix.RX_base
    {
        /// <summary>
        /// community_id is fixed at 0 and the rest number on from it; Enum.GetNames passes the
        /// names to the base parser in this order.
        /// </summary>
        public enum AttributeKey
        {
            community_id = 0,
            user_id,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_alert_list_get";
            }
        }

        public RX_console_alert_list_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_console_alert_list_get.AttributeKey)), nv);
            }
        }

        public RX_console_alert_list_get(string xml) : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_console_alert_list_get.AttributeKey)));
        }

        public RX_console_alert_list_get() : base(NodeName)
        {
        }

    }
}
