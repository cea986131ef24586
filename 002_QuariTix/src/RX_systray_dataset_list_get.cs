/*
 * Models the systray_dataset_list_get element, which can be built empty, from an XML string, or
 * from an XPathNavigator node.
 */
using System;
using System.Xml.XPath;
using RSConstants;

namespace QuariTix
{
    public class RX_systray_dataset_list_get : RX_base
    {
      
        public static string NodeName
        {
            get { return "systray_dataset_list_get"; }
        }

        /// <summary>
        /// Enum.GetNames passes these member names to the parsers as attribute names, so renaming a
        /// member changes which XML attribute is read.
        /// </summary>
        public enum AttributeKey
        {
            dataagent_id,
            eventcode_id,
            message
        }

        public RX_systray_dataset_list_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_systray_dataset_list_get(string xml) : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_systray_dataset_list_get() : base(NodeName)
        {
        }
    }
}
