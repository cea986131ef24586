/*
 * Wraps the console_parent_community_list_get element on RX_base with community_id,
 * include_parentcommunity, eventcode_id and message as keys. The constructors give the base the
 * element name and, when given input, those keys.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_parent_community_list_get : RX_base
    {
        public enum AttributeKey
        {
            community_id,
            include_parentcommunity,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_parent_community_list_get";
            }
        }
        
        
        
        /// <summary>
        /// ParseAttributes runs only when the current node has attributes; otherwise the object has
        /// just its name.
        /// </summary>
        public RX_console_parent_community_list_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_parent_community_list_get(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_parent_community_list_get() : base(NodeName)
        {
        }

    }
}
