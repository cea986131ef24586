/*
 * Defines the console_dataset_info_get element over RX_base, pairing NodeName with five attribute
 * keys. The constructors build it empty, from a positioned navigator, or from an XML string.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_dataset_info_get : RX_base
    {
        public enum AttributeKey
        {
            community_id,
            dataagent_id,
            user_id,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_dataset_info_get";
            }
        }
        
        
        
        /// <summary>
        /// The HasAttributes check keeps ParseAttributes from running on bare elements; passing
        /// null throws NullReferenceException.
        /// </summary>
        public RX_console_dataset_info_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataset_info_get(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_dataset_info_get() : base(NodeName)
        {
        }

    }
}
