/*
 * Maps console_schedule_get elements, keyed by sched_id, eventcode_id and message, to RX_base
 * objects. fromXml2List parses an XML document and wraps each matching element through the
 * navigator constructor. The string and empty constructors build a single object instead.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Data;

namespace QuariTix
{
    public class RX_console_schedule_get : RX_base
    {
        public enum AttributeKey
        {
        	sched_id,
        	eventcode_id,
        	message,
        };

        public RX_console_schedule_get(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                // Attributes are parsed only when the element has any.
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_schedule_get(String xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_schedule_get()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_schedule_get"; }
        }

        /// <summary>
        /// Callers get null when the document holds no console_schedule_get element, and an
        /// XmlException from LoadXml on malformed XML.
        /// </summary>
        public static List<RX_console_schedule_get> fromXml2List(String xml)
        {
            List<RX_console_schedule_get> lRows = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XPathNavigator xmlNav = xmlDoc.CreateNavigator();
            String xPath = "//" + NodeName;
            // Only elements in no namespace match this unprefixed name test.
            XPathNodeIterator nodes = xmlNav.Select(xPath);

            if (nodes.Count > 0)
            {
                lRows = new List<RX_console_schedule_get>();
                while (nodes.MoveNext())
                {
                    lRows.Add(new RX_console_schedule_get(nodes.Current));
                }
            }

            return lRows;
        }
    }
}
