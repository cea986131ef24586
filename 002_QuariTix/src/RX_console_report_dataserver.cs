/*
 * Turns XML elements named by NodeName into RX_base objects whose attribute names are seven report
 * columns, col_seqno through col_notes. Objects are built only from an XPath navigator.
 * fromXml2List parses an XML string, selects every element named exactly as NodeName returns at
 * any depth and builds one object per element in document order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    /// <summary>
    /// Gets report from dataserver
    /// </summary>
    public class RX_console_report_dataserver : RX_base
    {
        public enum AttributeKey
        {
            col_seqno, col_name, col_hostname, col_port, col_status, col_time, col_notes
        }

        public RX_console_report_dataserver(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public static string NodeName
        { get { return "console_report_dataservernt"; } }

        public static List<RX_console_report_dataserver> fromXml2List(string xml)
        {
            List<RX_console_report_dataserver> items = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nv = doc.CreateNavigator();
            // The path uses the NodeName string as it stands, so only elements with exactly that
            // name match.
            string xpath = "//" + NodeName;

            XPathNodeIterator iterator = nv.Select(xpath);

            // Null is returned when nothing matched.
            if (iterator.Count > 0)
            {
                items = new List<RX_console_report_dataserver>();

                while (iterator.MoveNext())
                {
                    items.Add(new RX_console_report_dataserver(iterator.Current));

                }
            }
            return items;
        }



    }

}
