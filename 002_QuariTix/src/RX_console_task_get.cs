/*
 * Wraps a console_task_get element keyed by task_id, sched_id and include_sched. It has no list
 * helper, so instances are built one at a time from a navigator, an XML string or empty.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_task_get : RX_base
    {
        public enum AttributeKey
        {
        	task_id,
        	sched_id,
        	include_sched,
        };

        public RX_console_task_get(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_task_get(String xml)
            : base(NodeName)
        {
            // The enum names tell FromXml which attributes to take.
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_task_get()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_task_get"; }
        }

    }
}
