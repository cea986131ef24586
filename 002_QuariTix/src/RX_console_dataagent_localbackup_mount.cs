/*
 * Wraps a console_dataagent_localbackup_mount XML element in an RX_base attribute set named by
 * AttributeKey. It can be built empty, from a navigator (attributes are parsed only if present),
 * or from an XML string through FromXml.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_dataagent_localbackup_mount : QuariTix.RX_base
    {
        /// <summary>
        /// dataagent_id is 0 and the remaining five names count on to 5; Enum.GetNames passes them
        /// to the base parser in this order.
        /// </summary>
        public enum AttributeKey
        {
            dataagent_id = 0,
            dataset_id,
            backuptime,
            user_id,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_dataagent_localbackup_mount";
            }
        }

        public RX_console_dataagent_localbackup_mount(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_console_dataagent_localbackup_mount.AttributeKey)), nv);
            }
        }

        public RX_console_dataagent_localbackup_mount(string xml) : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_console_dataagent_localbackup_mount.AttributeKey)));
        }

        public RX_console_dataagent_localbackup_mount() : base(NodeName)
        {
        }

    }
}
