/*
 * Wraps a console_user_login element with eight AttributeKey names as attribute keys. An instance
 * is built from a navigator, empty, or from an XML string, and there is no list helper.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_user_login : RX_base
    {
        public enum AttributeKey
        {
        	usercommunity_id,
        	username,
        	pwd,
        	session_id,
        	hostname,
        	port,
        	eventcode_id,
        	message,
        };

        public RX_console_user_login(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_user_login()
            : base(NodeName)
        {
        }
        public RX_console_user_login(String xml)
            : base(NodeName)
        {
            // The enum names are the attribute keys FromXml takes.
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public static string NodeName
        {
            get { return "console_user_login"; }
        }
    }
}
