/*
 * Wraps console_report_user_get XML elements. An instance is built from a navigator, an XML string
 * or empty. Typed P_ properties read and write attributes whose names come from AttributeKey.
 * fromXml2List parses a whole document and builds one instance per matching element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Data;

namespace QuariTix
{
    public class RX_console_report_user_get : RX_base
    {
        /// <summary>
        /// username, email, cdate, ctime, errorcode_id and message have no typed property in this
        /// class.
        /// </summary>
        public enum AttributeKey
        {
        	id,
        	report_user_id,
        	role_id,
        	outputformat,
        	deliverymethod,
        	reportname,
        	user_id,
        	username,
        	email,
        	cdate,
        	ctime,
        	notes,
        	errorcode_id,
        	message,
        };

        public RX_console_report_user_get(XPathNavigator nv)
            : base(NodeName)
        {
            // No ParseAttributes call is made for an element without attributes.
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_report_user_get(String xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_report_user_get()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_report_user_get"; }
        }

        /// <summary>
        /// Returns null rather than an empty list when no console_report_user_get element is found.
        /// </summary>
        public static List<RX_console_report_user_get> fromXml2List(String xml)
        {
            List<RX_console_report_user_get> lRows = null;

            XmlDocument xmlDoc = new XmlDocument();
            // Malformed XML makes LoadXml throw XmlException before any search runs.
            xmlDoc.LoadXml(xml);

            XPathNavigator xmlNav = xmlDoc.CreateNavigator();
            // Matches at any depth, but only elements in no namespace, since the name has no
            // prefix.
            String xPath = "//" + NodeName;
            XPathNodeIterator nodes = xmlNav.Select(xPath);

            if (nodes.Count > 0)
            {
                lRows = new List<RX_console_report_user_get>();
                while (nodes.MoveNext())
                {
                    // One instance per match, added in document order.
                    lRows.Add(new RX_console_report_user_get(nodes.Current));
                }
            }

            return lRows;
        }

		/// <summary>
		/// String properties pass text through unchanged; on a string, value.ToString() returns the
		/// same text.
		/// </summary>
		public string P_id
        {
            get { return GetAttribute(AttributeKey.id.ToString()); }
            set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }

		public string P_report_user_id
        {
            get { return GetAttribute(AttributeKey.report_user_id.ToString()); }
            set { SetAttribute(AttributeKey.report_user_id.ToString(), value.ToString()); }
        }

		public string P_role_id
        {
            get { return GetAttribute(AttributeKey.role_id.ToString()); }
            set { SetAttribute(AttributeKey.role_id.ToString(), value.ToString()); }
        }

		/// <summary>
		/// int.Parse throws if the attribute text is not an integer, for example when it is empty.
		/// </summary>
		public int P_outputformat
        {
            get { return int.Parse(GetAttribute(AttributeKey.outputformat.ToString())); }
            set { SetAttribute(AttributeKey.outputformat.ToString(), value.ToString()); }
        }

		/// <summary>
		/// Same parsing rule as P_outputformat.
		/// </summary>
		public int P_deliverymethod
        {
            get { return int.Parse(GetAttribute(AttributeKey.deliverymethod.ToString())); }
            set { SetAttribute(AttributeKey.deliverymethod.ToString(), value.ToString()); }
        }

		public string P_reportname
        {
            get { return GetAttribute(AttributeKey.reportname.ToString()); }
            set { SetAttribute(AttributeKey.reportname.ToString(), value.ToString()); }
        }

		public string P_user_id
        {
            get { return GetAttribute(AttributeKey.user_id.ToString()); }
            set { SetAttribute(AttributeKey.user_id.ToString(), value.ToString()); }
        }

		public string P_notes
        {
            get { return GetAttribute(AttributeKey.notes.ToString()); }
            set { SetAttribute(AttributeKey.notes.ToString(), value.ToString()); }
        }
    }
}
