/*
 * Wraps a console_dataagent_local_data_import XML element in an RX_base attribute set named by
 * AttributeKey. It can be built empty, from a navigator (attributes are parsed only if present),
 * or from an XML string handed to FromXml.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_dataagent_local_data_import : QuariTix.RX_base
    {
        /// <summary>
        /// importpath is 0, errorcode 1 and message 2; these three names are the full list given to
        /// the base parser.
        /// </summary>
        public enum AttributeKey
        {
            importpath = 0,
            errorcode,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_dataagent_local_data_import";
            }
        }

        public RX_console_dataagent_local_data_import(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_console_dataagent_local_data_import.AttributeKey)), nv);
            }
        }

        public RX_console_dataagent_local_data_import(string xml) : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_console_dataagent_local_data_import.AttributeKey)));
        }

        public RX_console_dataagent_local_data_import() : base(NodeName)
        {
        }

    }
}
