/*
 * Maps console_update_notification elements to RX_base objects keyed by nine AttributeKey names.
 * There is no XML-string constructor, so parsed instances come only through the navigator
 * constructor, usually from fromXml2List. The empty constructor builds an object with just the
 * node name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Data;

namespace QuariTix
{
    public class RX_console_update_notification : RX_base
    {
        public enum AttributeKey
        {
        	session_id,
        	community_id,
        	useronly,
        	taskhistorytime,
        	lasteventctime,
        	mostrecent,
        	user_id,
        	loadsysteminfo,
        	openinvoice,
        };

        public RX_console_update_notification(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                // Skipped when the element carries no attributes.
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_update_notification()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_update_notification"; }

        }

        /// <summary>
        /// Returns null when the document has no console_update_notification element. LoadXml
        /// throws XmlException on malformed text.
        /// </summary>
        public static List<RX_console_update_notification> fromXml2List(String xml)
        {
            List<RX_console_update_notification> lRows = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XPathNavigator xmlNav = xmlDoc.CreateNavigator();
            String xPath = "//" + NodeName;
            // Any depth, but only elements in no namespace.
            XPathNodeIterator nodes = xmlNav.Select(xPath);

            if (nodes.Count > 0)
            {
                lRows = new List<RX_console_update_notification>();
                while (nodes.MoveNext())
                {
                    // One object per element, in document order.
                    lRows.Add(new RX_console_update_notification(nodes.Current));
                }
            }

            return lRows;
        }
    }
}
