/*
 * Represents the console_license_check element on RX_base, keyed by community_id,
 * includechildcommunity, eventcode_id and message. All parsing runs in the base with those names.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_license_check : RX_base
    {
        public enum AttributeKey
        {
            community_id,
            includechildcommunity,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_license_check";
            }
        }
        
        
        
        /// <summary>
        /// A navigator on an attribute-free element skips parsing, and a null navigator fails with
        /// NullReferenceException.
        /// </summary>
        public RX_console_license_check(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_license_check(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_license_check() : base(NodeName)
        {
        }

    }
}
