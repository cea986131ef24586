/*
 * Wraps a "console_community_list_get" element, built empty, from an XML string, or from an
 * XPathNavigator, keeping only the AttributeKey attribute names.
 */
using System;

namespace QuariTix
{
    public class RX_console_community_list_get : RX_base
    {
        public RX_console_community_list_get() : base(NodeName) { }

        /// <summary>
        /// The member names are the exact attribute names; any other attribute on the element is
        /// not passed to the parser.
        /// </summary>
        public enum AttributeKey
        {
            dataagent_id, community_id, user_id, include_subcommunity,
            only_community, depth, days, eventcode_id, message
        };

        public RX_console_community_list_get(string xml)
            : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey))); 
        }

        public RX_console_community_list_get(System.Xml.XPath.XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public static string NodeName
        {
            get { return "console_community_list_get"; }
        }
    }
}
