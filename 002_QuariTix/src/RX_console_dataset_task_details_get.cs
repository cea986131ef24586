/*
 * Models console_dataset_task_details_get as an RX_base element whose keys include startindex and
 * totalreturns alongside ids and searchterm. Parsing is delegated to the base with these names.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_dataset_task_details_get : RX_base
    {
        public enum AttributeKey
        {
            dataset_id,
            content_id,
            task_id,
            searchterm,
            startindex,
            totalreturns,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_dataset_task_details_get";
            }
        }
        
        
        
        /// <summary>
        /// When the element carries no attributes, the object keeps only the element name it got
        /// from NodeName.
        /// </summary>
        public RX_console_dataset_task_details_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataset_task_details_get(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_dataset_task_details_get() : base(NodeName)
        {
        }

    }
}
