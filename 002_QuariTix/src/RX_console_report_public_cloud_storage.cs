/*
 * Builds RX_base objects from console_report_public_cloud_storage elements, each keyed by
 * col_seqno, col_cloud_storage, col_container_name and col_community_name. Its one constructor
 * takes a navigator, so fromXml2List is the path from raw XML: it loads the document, selects
 * every matching element at any depth and wraps each match.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;
using RSUtility;

namespace QuariTix
{
    public class RX_console_report_public_cloud_storage : RX_base
    {
        public enum AttributeKey
        {
            col_seqno,
            col_cloud_storage,
            col_container_name,
            col_community_name,
        }

        public static string NodeName
        {
            get
            {
                return "console_report_public_cloud_storage";
            }
        }
        
        /// <summary>
        /// Returns null for zero matches and a list in document order otherwise; malformed text
        /// throws XmlException.
        /// </summary>
        public static List<RX_console_report_public_cloud_storage> fromXml2List(string xml)
        {
            
            List<RX_console_report_public_cloud_storage> list = null;
            
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XPathNavigator navigator = xmlDoc.CreateNavigator();
            string xPath = "//" + NodeName;
            var iter = navigator.Select(xPath);
            if (iter.Count > 0)
            {
                list = new List<RX_console_report_public_cloud_storage>();
                while (iter.MoveNext())
                {
                    list.Add(new RX_console_report_public_cloud_storage(iter.Current));
                }
            }
            return list;
            
        }
        

        /// <summary>
        /// Skips ParseAttributes for an element without attributes.
        /// </summary>
        public RX_console_report_public_cloud_storage(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

    }
}
