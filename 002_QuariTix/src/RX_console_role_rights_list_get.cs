/*
 * Holds console_role_rights_list_get elements with only the eventcode_id and message keys. Its one
 * constructor takes an XPathNavigator, so objects come from fromXml2List or from other code that
 * already has a navigator on such an element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Data;

namespace QuariTix
{
    public class RX_console_role_rights_list_get : RX_base
    {
        public enum AttributeKey
        {
        	eventcode_id,
        	message,
        };

        public RX_console_role_rights_list_get(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public static string NodeName
        {
            get { return "console_role_rights_list_get"; }
        }

        /// <summary>
        /// Scans the whole document at any depth and returns null, not an empty list, if no element
        /// is found.
        /// </summary>
        public static List<RX_console_role_rights_list_get> fromXml2List(String xml)
        {
            List<RX_console_role_rights_list_get> lRows = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XPathNavigator xmlNav = xmlDoc.CreateNavigator();
            String xPath = "//" + NodeName;
            XPathNodeIterator nodes = xmlNav.Select(xPath);

            if (nodes.Count > 0)
            {
                lRows = new List<RX_console_role_rights_list_get>();
                while (nodes.MoveNext())
                {
                    // Elements are added in document order.
                    lRows.Add(new RX_console_role_rights_list_get(nodes.Current));
                }
            }

            return lRows;
        }
    }
}
