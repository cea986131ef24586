/*
 * Wraps a console_dataagent_local_sync_import_verify XML element in an RX_base attribute set named
 * by AttributeKey. It can be built empty, from a navigator that parses only when attributes exist,
 * or from an XML string through FromXml.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_dataagent_local_sync_import_verify : QuariTix.RX_base
    {
        /// <summary>
        /// The three names match those of the local data import element, and they are numbered 0 to
        /// 2 in the same order.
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
                return "console_dataagent_local_sync_import_verify";
            }
        }


        public RX_console_dataagent_local_sync_import_verify(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_console_dataagent_local_sync_import_verify.AttributeKey)), nv);
            }
        }

        public RX_console_dataagent_local_sync_import_verify(string xml) : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_console_dataagent_local_sync_import_verify.AttributeKey)));
        }

        public RX_console_dataagent_local_sync_import_verify() : base(NodeName)
        {
        }
    }
}
