/*
 * Wraps a console_autoupdate_update XML element as an RX_base attribute set named by AttributeKey.
 * It can be built empty, from a navigator (attributes are parsed only if present), or from an XML
 * string through FromXml.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_autoupdate_update : QuariTix.RX_base
    {
        /// <summary>
        /// Values run 0 to 2 in declaration order, which is also the order Enum.GetNames gives the
        /// names to the base parser.
        /// </summary>
        public enum AttributeKey
        {
            community_id = 0,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_autoupdate_update";
            }
        }


        public RX_console_autoupdate_update(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_console_autoupdate_update.AttributeKey)), nv);
            }
        }

        public RX_console_autoupdate_update(string xml) : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_console_autoupdate_update.AttributeKey)));
        }

        public RX_console_autoupdate_update() : base(NodeName)
        {
        }

    }
}
