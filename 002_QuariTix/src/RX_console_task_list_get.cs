/*
 * Maps console_task_list_get elements to RX_base objects, using the twelve AttributeKey names as
 * attribute keys. A single object comes from a navigator, an XML string or the empty constructor.
 * fromXml2List builds one object per matching element of a parsed document.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Data;

namespace QuariTix
{
    public class RX_console_task_list_get : RX_base
    {
        public enum AttributeKey
        {
        	startTime,
        	endTime,
        	taskstate_id,
        	dataagent_id,
        	dataserver_id,
        	task_id,
        	user_id,
        	dataset_id,
        	sched_id,
        	mountpathpool_id,
        	eventcode_id,
        	message,
        };

        public RX_console_task_list_get(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                // Only called when the element has attributes.
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_task_list_get(String xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_task_list_get()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_task_list_get"; }
        }

        /// <summary>
        /// Returns null when no console_task_list_get element is found, so callers must test for
        /// null before iterating.
        /// </summary>
        public static List<RX_console_task_list_get> fromXml2List(String xml)
        {
            List<RX_console_task_list_get> lRows = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XPathNavigator xmlNav = xmlDoc.CreateNavigator();
            String xPath = "//" + NodeName;
            // The unprefixed name test skips elements in any namespace.
            XPathNodeIterator nodes = xmlNav.Select(xPath);

            if (nodes.Count > 0)
            {
                lRows = new List<RX_console_task_list_get>();
                while (nodes.MoveNext())
                {
                    // Rows keep document order.
                    lRows.Add(new RX_console_task_list_get(nodes.Current));
                }
            }

            return lRows;
        }
    }
}
