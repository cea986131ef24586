/*
 * Represents the console_report_config_update element on RX_base with only community_id,
 * eventcode_id and message as keys. The class adds no accessors and leaves parsing to the base.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_report_config_update : RX_base
    {
        public enum AttributeKey
        {
            community_id,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_report_config_update";
            }
        }
        
        
        
        /// <summary>
        /// An element with no attributes skips ParseAttributes, and null input throws
        /// NullReferenceException.
        /// </summary>
        public RX_console_report_config_update(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_report_config_update(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_report_config_update() : base(NodeName)
        {
        }

    }
}
