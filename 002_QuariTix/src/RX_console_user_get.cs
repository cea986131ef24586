/*
 * Maps console_user_get elements, keyed by username, eventcode_id and message, to RX_base objects.
 * A single object comes from a navigator, an XML string or empty. fromXml2List wraps every
 * matching element of a parsed document.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Data;

namespace QuariTix
{
    public class RX_console_user_get : RX_base
    {
        public enum AttributeKey
        {
        	username,
        	eventcode_id,
        	message,
        };

        public RX_console_user_get(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                // Only reached when the element has attributes.
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_user_get(String xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_user_get()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_user_get"; }
        }

        /// <summary>
        /// Gives null, not an empty list, when no console_user_get element is found. Malformed XML
        /// throws from LoadXml.
        /// </summary>
        public static List<RX_console_user_get> fromXml2List(String xml)
        {
            List<RX_console_user_get> lRows = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XPathNavigator xmlNav = xmlDoc.CreateNavigator();
            String xPath = "//" + NodeName;
            // Elements in a namespace do not match this unprefixed name.
            XPathNodeIterator nodes = xmlNav.Select(xPath);

            if (nodes.Count > 0)
            {
                lRows = new List<RX_console_user_get>();
                while (nodes.MoveNext())
                {
                    lRows.Add(new RX_console_user_get(nodes.Current));
                }
            }

            return lRows;
        }
    }
}
