/*
 * Wraps a "console_config_list_get" element, built empty, from an XML string or from an
 * XPathNavigator, keeping only the AttributeKey attribute names.
 */
using System;

namespace QuariTix
{
    public class RX_console_config_list_get: RX_base
    {

        public RX_console_config_list_get() : base(NodeName) { }

        public RX_console_config_list_get(string xml)
            : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey))); 
        }


        /// <summary>
        /// Only these three names are parsed from an incoming element.
        /// </summary>
        public enum AttributeKey{cloud_id,eventcode_id, message};

        public RX_console_config_list_get(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }


        public static string NodeName
        {
            get { return "console_config_list_get"; }
        }

    
    }
}
