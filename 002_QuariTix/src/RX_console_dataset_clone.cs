/*
 * Describes the console_dataset_clone element as an RX_base with six attribute keys, from
 * dataset_id to message. Parsing goes through the base with the AttributeKey names.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_dataset_clone : RX_base
    {
        /// <summary>
        /// Renaming a member changes the string key used for that attribute, because the keys come
        /// from Enum.GetNames.
        /// </summary>
        public enum AttributeKey
        {
            dataset_id,
            name,
            clonebackupschedule,
            disabledatasetschedule,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_dataset_clone";
            }
        }
        
        
        
        public RX_console_dataset_clone(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataset_clone(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_dataset_clone() : base(NodeName)
        {
        }

    }
}
