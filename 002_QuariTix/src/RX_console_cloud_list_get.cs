/*
 * Maps a console_cloud_list_get XML element to an RX_base object whose attribute keys are the
 * AttributeKey names. The object can be built from an XPathNavigator, an XML string or nothing.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_cloud_list_get : RX_base
    {
        public enum AttributeKey
        {
        	cloud_id,
        	onlycloud,
        	community_id,
        	eventcode_id,
        	message,
        };

        public RX_console_cloud_list_get(XPathNavigator nv)
            : base(NodeName)
        {
            // An element with no attributes skips ParseAttributes and keeps only the node name
            // given to the base constructor.
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_cloud_list_get(String xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_cloud_list_get()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_cloud_list_get"; }
        }

    }
}
