using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;
using QuariTix;

namespace QuariTix
{
    /// <summary>
    /// Action to storage list report from console
    /// 
    /// </summary>
    public class RX_console_report_storage : RX_base
    {
        /// <summary>
        /// Call constructor function RX_console_report_storage
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="nv">xml data structure</param>
        public RX_console_report_storage(XPathNavigator nv)
            : base(NodeName)
        {
            // Parse attributes values in RX_console_report_storage xml segment
            if (nv.HasAttributes)
            {
                // The row is read-only here: only a navigator constructor exists.
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// item name which QuariTix constructor RX_console_report_storage is interested in
        /// </summary>
        public static String NodeName { get { return "console_report_storage"; } }

        /// <summary>
        /// Convert xml rep from catalog server into a list of RX_console_report_storage objects
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="xml">xml string</param>
        /// <returns>list of RX_console_report_storage objects</returns>
        public static List<RX_console_report_storage> fromXml2List(string xml)
        {
            // Null, not empty, when the reply has no storage rows.
            List<RX_console_report_storage> list = null;

            // load xml into memory
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            // point to the root node
            XPathNavigator nav = doc.CreateNavigator();

            // find certain definitions
            string item = "//" + NodeName;
            XPathNodeIterator it = nav.Select(item);
            if (it.Count > 0)
            {
                list = new List<RX_console_report_storage>();

                while (it.MoveNext())
                {
                    list.Add(new RX_console_report_storage(it.Current));
                }
            }

            return list;
        }


        /// <summary>
        /// enumerated values of RX_console_report_storage xml segment attribute keys
        /// </summary>
        public enum AttributeKey
        {
            /// <summary>
            /// Names must match the server's column attributes exactly, since values are looked up
            /// by these names.
            /// </summary>
            col_seqno,
            col_mountpath,
            col_connection,
            col_mountpathpool,
            col_totaldatasize,
            col_totalfreespace,
            col_averagespaceconsumptionrate,
            col_projecteddateforoutofspace,
            col_time,
            col_notes
        }
    }
}
