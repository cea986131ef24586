/*
 * Holds the console_exmbcontent_check element on RX_base with six attribute keys, among them
 * profile, server and password. The constructors set the name and, when given input, parse those
 * keys through the base.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_exmbcontent_check : RX_base
    {
        public enum AttributeKey
        {
            profile,
            password,
            server,
            user_id,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_exmbcontent_check";
            }
        }
        
        
        
        public RX_console_exmbcontent_check(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Hands both the XML text and the six key names to FromXml.
        /// </summary>
        public RX_console_exmbcontent_check(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_exmbcontent_check() : base(NodeName)
        {
        }

    }
}
