/*
 * Maps console_schedule_list_get elements to RX_base objects, using the ten AttributeKey names as
 * attribute keys. The class can be built from a navigator, an XML string or empty. fromXml2List
 * turns a whole XML document into one object per matching element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Data;

namespace QuariTix
{
    public class RX_console_schedule_list_get : RX_base
    {
        public enum AttributeKey
        {
        	sched_id,
        	schedtype,
        	dataagent_id,
        	dataset_id,
        	dataserver_id,
        	user_id,
        	tasktype_id,
        	runinnextsec,
        	eventcode_id,
        	message,
        };

        public RX_console_schedule_list_get(XPathNavigator nv)
            : base(NodeName)
        {
            // No attributes means no ParseAttributes call; the object keeps only its node name.
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_schedule_list_get(String xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_schedule_list_get()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_schedule_list_get"; }
        }

        /// <summary>
        /// The result is null, not empty, when no element matches, so iterate only after a null
        /// check.
        /// </summary>
        public static List<RX_console_schedule_list_get> fromXml2List(String xml)
        {
            List<RX_console_schedule_list_get> lRows = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XPathNavigator xmlNav = xmlDoc.CreateNavigator();
            String xPath = "//" + NodeName;
            // Searches descendants at any depth. Elements in a default namespace do not match the
            // unprefixed name.
            XPathNodeIterator nodes = xmlNav.Select(xPath);

            if (nodes.Count > 0)
            {
                lRows = new List<RX_console_schedule_list_get>();
                while (nodes.MoveNext())
                {
                    // Rows keep document order.
                    lRows.Add(new RX_console_schedule_list_get(nodes.Current));
                }
            }

            return lRows;
        }
    }
}
