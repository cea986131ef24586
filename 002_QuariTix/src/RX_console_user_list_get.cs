/*
 * Wraps a console_user_list_get element with ten AttributeKey names as attribute keys. It can be
 * built from a navigator, an XML string or empty, and has no list helper.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_user_list_get : RX_base
    {
        public enum AttributeKey
        {
        	community_id,
        	user_id,
        	role_ids,
        	exclude_role_ids,
        	onlyuser,
        	includechildcommunity,
        	includeparentcommunity,
        	withemail,
        	eventcode_id,
        	message,
        };

        public RX_console_user_list_get(XPathNavigator nv)
            : base(NodeName)
        {
            // An element without attributes leaves only the node name from the base constructor.
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_user_list_get(String xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_user_list_get()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_user_list_get"; }
        }

    }
}
