/*
 * Represents the console_dataagent_service_restart element, whose key list holds just dataagent_id
 * and user_id. The constructors differ only in whether they parse a navigator, parse an XML
 * string, or start empty.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_dataagent_service_restart : RX_base
    {
        public enum AttributeKey
        {
            dataagent_id,
            user_id,
        }

        public static string NodeName
        {
            get
            {
                return "console_dataagent_service_restart";
            }
        }
        
        
        
        public RX_console_dataagent_service_restart(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataagent_service_restart(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        /// <summary>
        /// Builds an instance with only the element name set and leaves attribute state to whatever
        /// RX_base starts with.
        /// </summary>
        public RX_console_dataagent_service_restart() : base(NodeName)
        {
        }

    }
}
