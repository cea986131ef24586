/*
 * Represents console_report_dataagent_get elements as RX_base objects with fourteen attribute
 * names, and adds typed P_ properties for eight of them. Objects come from an XPath navigator on
 * one element, from an XML string through the base FromXml, or empty. fromXml2List builds a list
 * of navigator-built objects from a whole document. Each property reads and writes through the
 * base GetAttribute and SetAttribute, using the AttributeKey member name as the key.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    /// <summary>
    /// Gets a report definition
    /// </summary>
    public class RX_console_report_dataagent_get : RX_base
    {
        public enum AttributeKey
        {
            id, dataagent_id, dataserver_id, outputformat, deliverymethod, reportname, user_id, username, email, cdate, ctime, notes, errorcode_id, message
        }

        public RX_console_report_dataagent_get(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_report_dataagent_get(string xml)
            : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_console_report_dataagent_get()
            : base(NodeName)
        {

        }
        public static string NodeName
        { get { return "console_report_dataagent_get"; } }

        public static List<RX_console_report_dataagent_get> fromXml2List(string xml)
        {
            List<RX_console_report_dataagent_get> items = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nv = doc.CreateNavigator();
            string xpath = "//" + NodeName;

            XPathNodeIterator iterator = nv.Select(xpath);

            // No matching element leaves the result null.
            if (iterator.Count > 0)
            {
                items = new List<RX_console_report_dataagent_get>();

                while (iterator.MoveNext())
                {
                    items.Add(new RX_console_report_dataagent_get(iterator.Current));

                }
            }
            return items;
        }

        /// <summary>
        /// The key is the enum member's name, so P_id reads and writes the attribute named id.
        /// </summary>
        public string P_id
        {
            get { return GetAttribute(AttributeKey.id.ToString()); }
            // The value must not be null, since ToString is called on it before SetAttribute.
            set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }

        public string P_dataagent_id
        {
            get { return GetAttribute(AttributeKey.dataagent_id.ToString()); }
            set { SetAttribute(AttributeKey.dataagent_id.ToString(), value.ToString()); }
        }

        public string P_dataserver_id
        {
            get { return GetAttribute(AttributeKey.dataserver_id.ToString()); }
            set { SetAttribute(AttributeKey.dataserver_id.ToString(), value.ToString()); }
        }

        /// <summary>
        /// The value is stored as text and exposed as an int: setting 3 writes "3" through
        /// int.ToString.
        /// </summary>
        public int P_outputformat
        {
            // int.Parse throws FormatException when the stored text is not an integer; for
            // example, "12" reads as 12, while "abc" throws.
            get { return int.Parse(GetAttribute(AttributeKey.outputformat.ToString())); }
            set { SetAttribute(AttributeKey.outputformat.ToString(), value.ToString()); }
        }

        public int P_deliverymethod
        {
            // This follows the same parse rule as P_outputformat: the stored text must be an
            // integer or the getter throws.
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

        /// <summary>
        /// As with the other string properties, a null value cannot be assigned because the setter
        /// calls ToString on it.
        /// </summary>
        public string P_notes
        {
            get { return GetAttribute(AttributeKey.notes.ToString()); }
            set { SetAttribute(AttributeKey.notes.ToString(), value.ToString()); }
        }        
    }
}
