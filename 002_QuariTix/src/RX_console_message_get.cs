/*
 * Holds the console_message_get element as a serializable RX_base whose eight attribute keys cover
 * ids, messagestatus, messagetime and result fields. The constructors pass NodeName and, for the
 * parsed forms, these key names.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    [Serializable]
    public class RX_console_message_get : RX_base
    {
        /// <summary>
        /// Each key string is exactly the member name as written here, produced by Enum.GetNames.
        /// </summary>
        public enum AttributeKey
        {
            id,
            message_number,
            community_id,
            user_id,
            messagestatus,
            messagetime,
            errorocode,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_message_get";
            }
        }
        
        
        
        public RX_console_message_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_message_get(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_message_get() : base(NodeName)
        {
        }

    }
}
