/*
 * Represents the console_dataset_task_history_get element, with nine attribute keys covering
 * starttime, ids, last_days, fromindex and flags. Each constructor gives RX_base the element name,
 * and the two filled ones pass these keys to the base parsers.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_dataset_task_history_get : RX_base
    {
        /// <summary>
        /// The order follows declaration because Enum.GetNames sorts by the implicit values 0
        /// through 8.
        /// </summary>
        public enum AttributeKey
        {
            starttime,
            dataset_id,
            tasktype_id,
            simple_return,
            last_days,
            fromindex,
            forrestore,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_dataset_task_history_get";
            }
        }
        
        
        
        public RX_console_dataset_task_history_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataset_task_history_get(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_dataset_task_history_get() : base(NodeName)
        {
        }

    }
}
