/*
 * Wraps one syncrepository_storage element, holding its id, label, repository id, flags and
 * creation time as string attributes in RX_base. Instances come from a navigator, an XML string,
 * or start empty, and fromXml2List returns one per matching element sorted by label. The flag and
 * date getters parse the stored text on each read, and P_attrString reduces the flags to one word.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using BelriVan;

namespace QuariTix
{
    [Serializable]
    public class RX_syncrepository_storage : RX_base
    {
        #region Attributes

        /// <summary>
        /// Member names are the XML attribute names used by ParseAttributes and the properties.
        /// </summary>
        public enum AttributeKey
        {
            id,
            label,
            syncrepository_id,
            attr,
            ctime,
        }

        /// <summary>
        /// Bit flags held in P_attr.
        /// </summary>
        public enum attrValue
        {
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16,
            Obsoleted = 32
        }



        #endregion

        #region Constructor

        public RX_syncrepository_storage(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            // Only an element with attributes is parsed.
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

		public RX_syncrepository_storage(string xml)
			: base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_syncrepository_storage()
            : base(NodeName)
        {
        }

        #endregion

        #region Static Members

        public static string NodeName
        {
            get
            {
                return "syncrepository_storage";
            }
        }


        public static List<RX_syncrepository_storage> fromXml2List(string xml)
        {
            // Null is returned when no element matches.
            List<RX_syncrepository_storage> list = null;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            XPathExpression expr = nv.Compile("//" + NodeName);
            // Sorts ascending by the text of the label attribute, so the list follows label order
            // and not document order.
            expr.AddSort("@" + AttributeKey.label.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);
            System.Xml.XPath.XPathNodeIterator nit = nv.Select(expr);
            if (nit.Count > 0)
            {
                list = new List<RX_syncrepository_storage>();
                while (nit.MoveNext())
                {
                    list.Add(new RX_syncrepository_storage(nit.Current));
                }
            }
            return list;
        }
        #endregion


        #region Properties


        public string P_id
        {
            get
            {
                return GetAttribute(AttributeKey.id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.id.ToString(), value.ToString());
            }
        }


        public string P_label
        {
            get
            {
                return GetAttribute(AttributeKey.label.ToString());
            }
            set
            {
                // The label passes through FormatXml before it is stored.
                SetAttribute(AttributeKey.label.ToString(), FormatXml(value.ToString()));
            }
        }


        public string P_syncrepository_id
        {
            get
            {
                return GetAttribute(AttributeKey.syncrepository_id.ToString());
            }
            set
            {
                // The string is stored as given.
                SetAttribute(AttributeKey.syncrepository_id.ToString(), value);
            }
        }


        public int P_attr
        {
            get
            {
                // int.Parse throws if the text is not a whole number.
                return int.Parse(GetAttribute(AttributeKey.attr.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.attr.ToString(), value.ToString());
            }
        }


        public string P_attrString
        {
            get
            {
                int i = P_attr;

                // Priority is Offline, MarkForDelete, Disabled, Detached; for example 3
                // (Disabled|MarkForDelete) shows "MarkForDelete", and 0 shows "Enabled".
                if ((i & (int)attrValue.Offline) > 0)
                {
                    return attrValue.Offline.ToString();
                }
                else if ((i & (int)attrValue.MarkForDelete) > 0)
                {
                    return attrValue.MarkForDelete.ToString();
                }
                else if ((i & (int)attrValue.Disabled) > 0)
                {
                    return attrValue.Disabled.ToString();
                }
                else if ((i & (int)attrValue.Detached) > 0)
                {
                    return attrValue.Detached.ToString();
                }

                return "Enabled";
            }
        }


        public DateTime P_ctime
        {
            get
            {
                // Zero or less reads as DateTime.MinValue.
                double d = double.Parse(GetAttribute(AttributeKey.ctime.ToString()));
                if (d <= 0)
                    return DateTime.MinValue;

                return Parse(d);
            }
            set
            {
                // MinValue is written as 0, which reads back as MinValue.
                long l = 0;
                if (value != DateTime.MinValue)
                {
                    l = ToUnixTimeStampMS(value);
                }

                SetAttribute(AttributeKey.ctime.ToString(), l.ToString());
            }
        }
        #endregion

    }
}
