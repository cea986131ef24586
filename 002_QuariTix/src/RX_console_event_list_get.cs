/*
 * Represents console_event_list_get elements as RX_base objects with ten attribute names. These
 * run from startTime, endTime, mostRecent and severity through several ids to eventcode_id and
 * message. fromXml2List loads an XML string and builds one instance per matching element found at
 * any depth, in document order. Single instances come from a navigator, an XML string or the empty
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    public class RX_console_event_list_get : RX_base
    {
        //<tag startTime="" endTime="" mostRecent="" severity="" dataagent_id="" dataserver_id="" task_id="" user_id="" eventcode_id="" message="" />
        public enum AttributeKey
        { startTime, endTime, mostRecent, severity, dataagent_id, dataserver_id, task_id, user_id, eventcode_id, message } ;

        public RX_console_event_list_get(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes) 
            {
                // The enum names are passed with their exact case, so startTime is the attribute
                // name used.
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_event_list_get(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_console_event_list_get()
            : base(NodeName)
        {
            
        }
        public static string NodeName
        { get { return "console_event_list_get"; } }

        public static List<RX_console_event_list_get> fromXml2List(string xml)
        {
            List<RX_console_event_list_get> items = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nv = doc.CreateNavigator();
            string xpath = "//"+NodeName;

            XPathNodeIterator iterator = nv.Select(xpath);

            // With no matching element, items stays null and is returned as is.
            if (iterator.Count > 0)
            {
                items = new List<RX_console_event_list_get>();

                while (iterator.MoveNext())
                {
                    items.Add(new RX_console_event_list_get(iterator.Current));

                }
            }
            return items;
        }

    }





}
