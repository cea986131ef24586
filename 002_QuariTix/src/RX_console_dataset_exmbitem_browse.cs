/*
 * Wraps console_dataset_exmbitem_browse on RX_base with eight attribute keys, including startdate,
 * enddate and keywords. Each constructor sets the element name, and the filled ones parse through
 * ParseAttributes or FromXml.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_dataset_exmbitem_browse : RX_base
    {
        /// <summary>
        /// The declaration order here is the order of the name array handed to the base parsers.
        /// </summary>
        public enum AttributeKey
        {
            dataset_id,
            folderpath,
            includeall,
            keywords,
            startdate,
            enddate,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_dataset_exmbitem_browse";
            }
        }
        
        
        
        public RX_console_dataset_exmbitem_browse(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataset_exmbitem_browse(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_dataset_exmbitem_browse() : base(NodeName)
        {
        }

    }
}
