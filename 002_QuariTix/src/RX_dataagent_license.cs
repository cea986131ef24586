/*
 * Maps "dataagent_license" elements to objects over RX_base's attribute map, with four attributes:
 * an OS category string and three integer counts. fromXml2List wraps every such element in the
 * document, in document order, and returns null when there is none.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;

namespace QuariTix
{
    [Serializable]
    public class RX_dataagent_license : RX_base
    {
        public static String NodeName
        {
            get { return "dataagent_license"; }
        }

        public static List<RX_dataagent_license> fromXml2List(String xml)
        {
            List<RX_dataagent_license> list = null;
            XmlDocument xml_doc = new XmlDocument();
            xml_doc.XmlResolver = null;
            xml_doc.LoadXml(xml);
            XPathNavigator nv = xml_doc.CreateNavigator();
            String expr_string = "//" + RX_dataagent_license.NodeName;
            XPathNodeIterator nodeIterator = nv.Select(expr_string);
            if (nodeIterator.Count > 0)
            {
                list = new List<RX_dataagent_license>();
                while (nodeIterator.MoveNext())
                {
                    RX_dataagent_license obj = new RX_dataagent_license(nodeIterator.Current);
                    list.Add(obj);
                }
            }
            return list;
        }

        /// <summary>
        /// The constructors read these names as attribute names via Enum.GetNames.
        /// </summary>
        public enum AttributeKey
        {
            os_category,
            licensed,
            used,
            consumed
        };

        /// <summary>
        /// An element with no attributes leaves the map unset.
        /// </summary>
        public RX_dataagent_license(XPathNavigator nv)
            : base(RX_dataagent_license.NodeName)
        {
            if (nv.HasAttributes == true)
            {
                ParseAttributes(Enum.GetNames(typeof(RX_dataagent_license.AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Parses the first dataagent_license element in the text.
        /// </summary>
        public RX_dataagent_license(String xml)
            : base(RX_dataagent_license.NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(RX_dataagent_license.AttributeKey)));
        }

        public RX_dataagent_license()
            : base(RX_dataagent_license.NodeName)
        {

        }

        public String P_os_category
        {
            get { return GetAttribute(RX_dataagent_license.AttributeKey.os_category.ToString()); }
            set { SetAttribute(RX_dataagent_license.AttributeKey.os_category.ToString(), value.ToString()); }
        }

        /// <summary>
        /// The attribute must be present and numeric, or int.Parse throws; P_used behaves the same
        /// way.
        /// </summary>
        public int P_licensed
        {
            get { return int.Parse(GetAttribute(RX_dataagent_license.AttributeKey.licensed.ToString())); }
            set { SetAttribute(RX_dataagent_license.AttributeKey.licensed.ToString(), value.ToString()); }
        }

        public int P_used
        {
            get { return int.Parse(GetAttribute(RX_dataagent_license.AttributeKey.used.ToString())); }
            set { SetAttribute(RX_dataagent_license.AttributeKey.used.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Unlike the other counts, a missing or empty value reads as -1 instead of throwing, so
        /// callers can tell an absent count from zero.
        /// </summary>
        public int P_consumed
        {
            get
            {
                String value = GetAttribute(RX_dataagent_license.AttributeKey.consumed.ToString());
                if (String.IsNullOrEmpty(value))
                {
                    return -1;
                }
                return int.Parse(value);
            }
            set { SetAttribute(RX_dataagent_license.AttributeKey.consumed.ToString(), value.ToString()); }
        }


    }
}
