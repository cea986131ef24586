/*
 * Holds the community_id, eventcode_id and message attributes of a console_mailserver_update
 * element in an RX_base object. It is built from an XPath navigator on the element, from an XML
 * string through the base FromXml, or empty with only the node name set.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    public class RX_console_mailserver_update : RX_base
    {
        //<tag community_id="" eventcode_id="" message="" />
        public enum AttributeKey
        { community_id, eventcode_id, message } ;

        public RX_console_mailserver_update(XPathNavigator nv)
            : base(NodeName)
        {
            // An element without attributes leaves the object with only its node name.
            if (nv.HasAttributes) 
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_mailserver_update(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_console_mailserver_update()
            : base(NodeName)
        {
            
        }
        public static string NodeName
        { get { return "console_mailserver_update"; } }




    }





}
