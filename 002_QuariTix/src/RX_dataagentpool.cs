/*
 * Maps "dataagentpool" elements to objects over RX_base's attribute map, with typed P_ properties
 * for id, community, name, flag bits, creation time and notes. fromXml2List selects every pool
 * element in a document, sorted by name, and returns them keyed by id, or null when none exist.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;

namespace QuariTix
{
    [Serializable]
    public class RX_dataagentpool : RX_base
    {
        public static String NodeName
        {
            get { return "dataagentpool"; }
        }

        public static Dictionary<String,RX_dataagentpool> fromXml2List(String xml)
        {
            Dictionary<String, RX_dataagentpool> list = null;
            XmlDocument xml_doc = new XmlDocument();
            xml_doc.XmlResolver = null;
            xml_doc.LoadXml(xml);
            XPathNavigator nv = xml_doc.CreateNavigator();
            XPathExpression expr = nv.Compile("//" + RX_dataagentpool.NodeName);
            // Sorted ascending as text on the name attribute.
            expr.AddSort("@" + RX_dataagentpool.AttributeKey.name.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);
            XPathNodeIterator nodeIterator = nv.Select(expr);
            if (nodeIterator.Count > 0)
            {
                list = new Dictionary<string, RX_dataagentpool>();
                while (nodeIterator.MoveNext())
                {
                    RX_dataagentpool obj = new RX_dataagentpool(nodeIterator.Current);
                    // Keys are the id attributes, so a repeated id makes Add throw
                    // ArgumentException.
                    list.Add(obj.GetAttribute(RX_dataagentpool.AttributeKey.id.ToString()), obj);
                }
            }
            return list;
        }

        /// <summary>
        /// Enum.GetNames of this enum is the list of attributes the constructors read from a node.
        /// </summary>
        public enum AttributeKey
        {
            id,
            community_id,
            name,
            attr,
            ctime,
            notes,
            community_category
        };

        /// <summary>
        /// Single-bit flags held together in attr and decoded by P_attrString.
        /// </summary>
        public enum attrValue
        {
            Disabled = 0x0001,
            MarkForDelete = 0x0002,
            Detached = 0x0004,
            Offline = 0x0008,
            NotExist = 0x0010
        };

        public RX_dataagentpool()
            : base(RX_dataagentpool.NodeName)
        {

        }

        /// <summary>
        /// An element without attributes leaves the map unset, so string getters return null and
        /// numeric ones throw.
        /// </summary>
        public RX_dataagentpool(XPathNavigator nv)
            : base(RX_dataagentpool.NodeName)
        {
            if (nv.HasAttributes == true)
            {
                ParseAttributes(Enum.GetNames(typeof(RX_dataagentpool.AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Reads the first dataagentpool element in the text via FromXml.
        /// </summary>
        public RX_dataagentpool(String xml)
            : base(RX_dataagentpool.NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(RX_dataagentpool.AttributeKey)));
        }

        public String P_id
        {
            get { return GetAttribute(RX_dataagentpool.AttributeKey.id.ToString()); }
            set { SetAttribute(RX_dataagentpool.AttributeKey.id.ToString(), value.ToString()); }
        }

        public String P_community_id
        {
            get { return GetAttribute(RX_dataagentpool.AttributeKey.community_id.ToString()); }
            set { SetAttribute(RX_dataagentpool.AttributeKey.community_id.ToString(), value.ToString()); }
        }

        public String P_name
        {
            get { return GetAttribute(RX_dataagentpool.AttributeKey.name.ToString()); }
            // The value is stored escaped, so "R&D" reads back as "R&amp;D".
            set { SetAttribute(RX_dataagentpool.AttributeKey.name.ToString(), RX_dataagentpool.FormatXml(value.ToString())); }
        }

        public int P_attr
        {
            // int.Parse throws when attr is missing or empty.
            get { return int.Parse(GetAttribute(RX_dataagentpool.AttributeKey.attr.ToString())); }
            set { SetAttribute(RX_dataagentpool.AttributeKey.attr.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Returns the highest-ranked set flag, in the order Offline, MarkForDelete, Disabled,
        /// Detached. With none of these set, including NotExist alone, it gives "Enabled". For
        /// example, attr 6 (MarkForDelete plus Detached) gives "MarkForDelete".
        /// </summary>
        public String P_attrString
        {
            get
            {
                int v_attr = this.P_attr;
                if ((v_attr & (int)RX_dataagentpool.attrValue.Offline) > 0)
                    return RX_dataagentpool.attrValue.Offline.ToString();
                else if ((v_attr & (int)RX_dataagentpool.attrValue.MarkForDelete) > 0)
                    return RX_dataagentpool.attrValue.MarkForDelete.ToString();
                else if ((v_attr & (int)RX_dataagentpool.attrValue.Disabled) > 0)
                    return RX_dataagentpool.attrValue.Disabled.ToString();
                else if ((v_attr & (int)RX_dataagentpool.attrValue.Detached) > 0)
                    return RX_dataagentpool.attrValue.Detached.ToString();
                else
                    return "Enabled";
            }
        }

        /// <summary>
        /// Stored as milliseconds since 1970 UTC. Values of zero or less read as DateTime.MinValue,
        /// and writing MinValue stores "0".
        /// </summary>
        public DateTime P_ctime
        {
            get
            {
                double value = double.Parse(GetAttribute(RX_dataagentpool.AttributeKey.ctime.ToString()));
                if (value <= 0)
                    return DateTime.MinValue;
                return Parse(value);
            }
            set
            {
                long value1 = 0;
                if (value != DateTime.MinValue)
                    value1 = ToUnixTimeStampMS(value);
                SetAttribute(RX_dataagentpool.AttributeKey.ctime.ToString(), value1.ToString());
            }
        }

        public String P_notes
        {
            get { return GetAttribute(RX_dataagentpool.AttributeKey.notes.ToString()); }
            // Notes are escaped through FormatXml before storage, like the name.
            set { SetAttribute(RX_dataagentpool.AttributeKey.notes.ToString(), RX_dataagentpool.FormatXml(value.ToString())); }
        }

    }
}
