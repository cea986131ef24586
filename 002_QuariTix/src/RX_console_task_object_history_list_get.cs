/*
 * Wraps a console_task_object_history_list_get element keyed by task_id and errorcode. It has no
 * list helper, so each instance comes from its navigator, XML-string or empty constructor.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_task_object_history_list_get : RX_base
    {
        public enum AttributeKey
        {
        	task_id,
        	errorcode,
        };

        public RX_console_task_object_history_list_get(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                // Elements with no attributes leave only the node name set.
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_task_object_history_list_get(String xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_task_object_history_list_get()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_task_object_history_list_get"; }
        }

    }
}
