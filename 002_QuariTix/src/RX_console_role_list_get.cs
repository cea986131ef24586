/*
 * Maps console_role_list_get elements to RX_base objects keyed by the AttributeKey names, built
 * from a navigator, an XML string or empty. fromXml2List loads a document, selects every such
 * element, and builds one object per element through the navigator constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Data;

namespace QuariTix
{
    public class RX_console_role_list_get : RX_base
    {
        public enum AttributeKey
        {
        	user_id,
        	includechildcommunity,
        	eventcode_id,
        	message,
        };

        public RX_console_role_list_get(XPathNavigator nv)
            : base(NodeName)
        {
            // An element with no attributes skips ParseAttributes.
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_role_list_get(String xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_role_list_get()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_role_list_get"; }
        }

        /// <summary>
        /// Returns null when nothing matches. Malformed XML throws from LoadXml.
        /// </summary>
        public static List<RX_console_role_list_get> fromXml2List(String xml)
        {
            List<RX_console_role_list_get> lRows = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XPathNavigator xmlNav = xmlDoc.CreateNavigator();
            // The name is unprefixed, so elements in a namespace are not matched.
            String xPath = "//" + NodeName;
            XPathNodeIterator nodes = xmlNav.Select(xPath);

            if (nodes.Count > 0)
            {
                lRows = new List<RX_console_role_list_get>();
                while (nodes.MoveNext())
                {
                    lRows.Add(new RX_console_role_list_get(nodes.Current));
                }
            }

            return lRows;
        }
    }
}
