/*
 * Maps console_user_logout elements, keyed by username and session_id, to RX_base objects. They
 * can be built from a navigator, an XML string or empty. fromXml2List wraps each matching element
 * of a parsed document.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Data;

namespace QuariTix
{
    public class RX_console_user_logout : RX_base
    {
        public enum AttributeKey
        {
        	username,
        	session_id,
        };

        public RX_console_user_logout(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                // Not called when the element has no attributes.
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_user_logout(String xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_user_logout()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_user_logout"; }
        }

        /// <summary>
        /// Returns null when no console_user_logout element exists. Malformed XML throws
        /// XmlException from LoadXml.
        /// </summary>
        public static List<RX_console_user_logout> fromXml2List(String xml)
        {
            List<RX_console_user_logout> lRows = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XPathNavigator xmlNav = xmlDoc.CreateNavigator();
            String xPath = "//" + NodeName;
            // Only elements in no namespace match.
            XPathNodeIterator nodes = xmlNav.Select(xPath);

            if (nodes.Count > 0)
            {
                lRows = new List<RX_console_user_logout>();
                while (nodes.MoveNext())
                {
                    // Objects are added in document order.
                    lRows.Add(new RX_console_user_logout(nodes.Current));
                }
            }

            return lRows;
        }
    }
}
