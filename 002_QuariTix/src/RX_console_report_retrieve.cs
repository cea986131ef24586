using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;

namespace QuariTix
{
    /// <summary>
    /// Console action to report retrieve
    /// 
    /// </summary> 
    public class RX_console_report_retrieve : RX_base
    {
        /// <summary>
        /// Call constructor function RX_console_report_retrieve
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="nv">xml data structure</param>
        public RX_console_report_retrieve(XPathNavigator nv)
            : base(NodeName)
        {
            // Parse attributes values in RX_console_report_retrieve xml segment
            if (nv.HasAttributes)
            {
                // Only the six listed names are kept; an attribute under any other name is
                // dropped.
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Call constructor function RX_console_report_retrieve
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="xml">xml string</param>
        public RX_console_report_retrieve(String xml)
            : base(NodeName)
        {
            // Parse attributes values in RX_console_report_retrieve xml segment
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        /// <summary>
        /// Call constructor function RX_console_report_retrieve
        /// 
        /// Input parameter:
        /// 
        /// None
        /// </summary>
        public RX_console_report_retrieve()
            : base(NodeName)
        {
        }

        /// <summary>
        /// item name which QuariTix constructor RX_console_report_retrieve is interested in
        /// </summary>
        public static String NodeName { get { return "console_report_retrieve"; } }

        /// <summary>
        /// Convert xml rep from catalog server into a list of RX_console_report_retrieve objects
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="xml">xml string</param>
        /// <returns>list of RX_console_report_retrieve objects</returns>
        public static List<RX_console_report_retrieve> fromXml2List(string xml)
        {
            // Null is returned when nothing matches.
            List<RX_console_report_retrieve> list = null;

            // load xml into memory
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Resolver is off before loading, so external entities are not fetched; bad XML
            // throws.
            doc.LoadXml(xml);

            // point to the root node
            XPathNavigator nav = doc.CreateNavigator();

            // find certain definitions
            string item = "//" + NodeName;
            XPathNodeIterator it = nav.Select(item);
            if (it.Count > 0)
            {
                list = new List<RX_console_report_retrieve>();

                while (it.MoveNext())
                {
                    list.Add(new RX_console_report_retrieve(it.Current));
                }
            }

            return list;
        }


        /// <summary>
        /// enumerated values of RX_console_report_retrieve xml segment attribute keys
        /// </summary>
        public enum AttributeKey
        {
            /// <summary>
            /// No typed properties exist, so these names are the only way to reach the values.
            /// </summary>
            reporttype,
            startTime,
            endTime,
            user_id,
            errorcode_id,
            message

        }
    }
}
