/*
 * Wraps a console_dataserver_detach XML element in an RX_base object keyed by the AttributeKey
 * names. A caller either builds an empty instance or passes an XML string to fromXml2List, which
 * parses it, selects all matching elements and constructs each one from its navigator.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    public class RX_console_dataserver_detach : RX_base
    {
        //<tag message_idx="" dataserver_id="" user_id=""  />
        public enum AttributeKey
        { dataserver_id, message_idx, user_id } ;

        public RX_console_dataserver_detach(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                // Enum.GetNames yields the names in declaration order: dataserver_id, message_idx,
                // user_id.
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataserver_detach()
            : base(NodeName)
        {
            
        }

        public static string NodeName
        { get { return "console_dataserver_detach"; } }

        public static List<RX_console_dataserver_detach> fromXml2List(string xml)
        {
            List<RX_console_dataserver_detach> items = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nv = doc.CreateNavigator();
            // The "//" prefix matches the element at any depth, nested ones included.
            string xpath = "//" + NodeName;

            XPathNodeIterator iterator = nv.Select(xpath);

            if (iterator.Count > 0)
            {
                items = new List<RX_console_dataserver_detach>();

                while (iterator.MoveNext())
                {
                    items.Add(new RX_console_dataserver_detach(iterator.Current));

                }
            }
            // Null here means the XML held no console_dataserver_detach element.
            return items;
        }

    }





}
