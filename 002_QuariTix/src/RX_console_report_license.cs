/*
 * Turns console_report_license elements into RX_base objects whose keys are col_-prefixed names,
 * from col_seqno and the community columns through licensed and installed counts per platform and
 * the size and percent columns, to col_category, col_license_expire, col_time and col_notes. The
 * single constructor takes a positioned navigator, so fromXml2List is the way in from an XML
 * string.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;
using RSUtility;

namespace QuariTix
{
    public class RX_console_report_license : RX_base
    {
        public enum AttributeKey
        {
            col_seqno,
            col_community_id,
            col_community_name,
            col_winpc_licensed,
            col_winpc_installed,
            col_winsvr_licensed,
            col_winsvr_installed,
            col_linux_licensed,
            col_linux_installed,
            col_macos_licensed,
            col_macos_installed,
            col_totalselectedsize,
            col_maxselectedsize,
            col_selectedsizepercent,
            col_totalstoragesize,
            col_maxstoragesize,
            col_storagesizepercent,
            col_category,
            col_license_expire,
            col_time,
            col_notes,
        }

        public static string NodeName
        {
            get
            {
                return "console_report_license";
            }
        }
        
        /// <summary>
        /// Selects every console_report_license element at any depth and returns them in document
        /// order, or null when there are none. Malformed XML throws XmlException from LoadXml.
        /// </summary>
        public static List<RX_console_report_license> fromXml2List(string xml)
        {
            
            List<RX_console_report_license> list = null;
            
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XPathNavigator navigator = xmlDoc.CreateNavigator();
            string xPath = "//" + NodeName;
            var iter = navigator.Select(xPath);
            if (iter.Count > 0)
            {
                list = new List<RX_console_report_license>();
                while (iter.MoveNext())
                {
                    list.Add(new RX_console_report_license(iter.Current));
                }
            }
            return list;
            
        }
        

        /// <summary>
        /// Parses the twenty-one col_ keys only when the element has attributes.
        /// </summary>
        public RX_console_report_license(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

    }
}
