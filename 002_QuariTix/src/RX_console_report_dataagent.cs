/*
 * Turns console_report_dataagent XML elements into RX_base objects whose eight attribute names are
 * report columns, col_seqno through col_notes. Objects are built only from an XPath navigator.
 * fromXml2List parses an XML string, selects every matching element anywhere in the document and
 * constructs one object per element in document order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    /// <summary>
    /// Gets report from dataagent
    /// </summary>
    public class RX_console_report_dataagent : RX_base
    {
        public enum AttributeKey
        {
            col_seqno, col_name, col_hostname, col_port, col_status, col_time, col_version, col_notes
        }

        public RX_console_report_dataagent(XPathNavigator nv)
            : base(NodeName)
        {
            // An element without attributes yields an object with just the node name.
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public static string NodeName
        { get { return "console_report_dataagent"; } }

        public static List<RX_console_report_dataagent> fromXml2List(string xml)
        {
            List<RX_console_report_dataagent> items = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nv = doc.CreateNavigator();
            string xpath = "//" + NodeName;

            XPathNodeIterator iterator = nv.Select(xpath);

            // No match returns null instead of an empty list.
            if (iterator.Count > 0)
            {
                items = new List<RX_console_report_dataagent>();

                while (iterator.MoveNext())
                {
                    items.Add(new RX_console_report_dataagent(iterator.Current));

                }
            }
            return items;
        }



    }

}
