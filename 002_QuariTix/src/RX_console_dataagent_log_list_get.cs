/*
 * Models one console_log_list_get element for the data agent on top of RX_base. Each constructor
 * passes NodeName to the base, and the navigator and string forms hand the AttributeKey names to
 * the base's parsing helpers.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_dataagent_log_list_get : RX_base
    {
        /// <summary>
        /// Enum.GetNames returns these names in declaration order, and that array is the key list
        /// both parsing constructors pass on.
        /// </summary>
        public enum AttributeKey
        {
            dataagent_id,
            user_id,
            errorcode,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_dataagent_log_list_get";
            }
        }
        
        
        
        public RX_console_dataagent_log_list_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataagent_log_list_get(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_dataagent_log_list_get() : base(NodeName)
        {
        }

    }
}
