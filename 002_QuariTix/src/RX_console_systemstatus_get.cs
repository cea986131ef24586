/*
 * Maps console_systemstatus_get elements to RX_base objects. startTime and endTime are plain keys
 * here with no DateTime property, so their text is neither converted nor checked. fromXml2List
 * wraps each matching element of a parsed document through the navigator constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Data;

namespace QuariTix
{
    public class RX_console_systemstatus_get : RX_base
    {
        public enum AttributeKey
        {
        	startTime,
        	endTime,
        	eventcode_id,
        	message,
        };

        public RX_console_systemstatus_get(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                // Skipped for elements without attributes.
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_systemstatus_get(String xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_systemstatus_get()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_systemstatus_get"; }
        }

        /// <summary>
        /// Returns null if no console_systemstatus_get element exists anywhere in the document.
        /// Malformed XML throws XmlException from LoadXml.
        /// </summary>
        public static List<RX_console_systemstatus_get> fromXml2List(String xml)
        {
            List<RX_console_systemstatus_get> lRows = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XPathNavigator xmlNav = xmlDoc.CreateNavigator();
            String xPath = "//" + NodeName;
            // Matches only elements in no namespace.
            XPathNodeIterator nodes = xmlNav.Select(xPath);

            if (nodes.Count > 0)
            {
                lRows = new List<RX_console_systemstatus_get>();
                while (nodes.MoveNext())
                {
                    lRows.Add(new RX_console_systemstatus_get(nodes.Current));
                }
            }

            return lRows;
        }
    }
}
