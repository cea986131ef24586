using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;

namespace QuariTix
{
    /// <summary>
    /// Action to event list report from console
    /// 
    /// </summary>
    /// 
    public class RX_console_report_event : RX_base
    {
        /// <summary>
        /// Call constructor function RX_console_report_event
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="nv">xml data structure</param>
        public RX_console_report_event(XPathNavigator nv)
            : base(NodeName)
        {
            // Parse attributes values in RX_console_report_event xml segment
            if (nv.HasAttributes)
            {
                // Only the listed column names are kept from each row.
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// item name which QuariTix constructor RX_console_report_event is interested in
        /// </summary>
        public static String NodeName { get { return "console_report_event"; } }

        /// <summary>
        /// Convert xml rep from catalog server into a list of RX_console_report_event objects
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="xml">xml string</param>
        /// <returns>list of RX_console_report_event objects</returns>
        public static List<RX_console_report_event> fromXml2List(string xml)
        {
            // A reply with no event rows gives null, not an empty list.
            List<RX_console_report_event> list = null;

            // load xml into memory
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Malformed XML throws from here.
            doc.LoadXml(xml);

            // point to the root node
            XPathNavigator nav = doc.CreateNavigator();

            // find certain definitions
            string item = "//" + NodeName;
            XPathNodeIterator it = nav.Select(item);
            if (it.Count > 0)
            {
                list = new List<RX_console_report_event>();

                while (it.MoveNext())
                {
                    list.Add(new RX_console_report_event(it.Current));
                }
            }

            return list;
        }


        /// <summary>
        /// enumerated values of RX_console_report_event xml segment attribute keys
        /// </summary>
        public enum AttributeKey
        {
            /// <summary>
            /// Each name must equal the XML attribute name; the row has no typed getters, so values
            /// are reached by these keys.
            /// </summary>
            col_seqno,
            col_eventcode_id,
            col_event_id,
            col_severity,
            col_user,
            col_dataserver,
            col_dataagent,
            col_agent,
            col_task,
            col_time,
            col_param,
            col_description
        }
    }
}
