/*
 * Wraps one syncrepository_content element, keeping its id, name, repository id, permission, flags
 * and creation time as string attributes in RX_base. Instances come from a navigator, an XML
 * string, or start empty; fromXml2List returns one per matching element, sorted by name. Integer
 * and date getters parse the stored text on each read, and the *String properties map those
 * numbers to display words.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using BelriVan;

namespace QuariTix
{
    [Serializable]
    public class RX_syncrepository_content : RX_base
    {
        #region Attributes

		public enum typeValue
		{
			File = 1
		}

        /// <summary>
        /// These names are the XML attribute names read by ParseAttributes and used by every
        /// property.
        /// </summary>
        public enum AttributeKey
        {
            id,
            name,
            syncrepository_id,
            permission,
            attr,
            ctime,
        }

        /// <summary>
        /// Bit flags held in P_attr; P_attrString shows one of them.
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

        /// <summary>
        /// Permission codes; P_permissionString treats only 1 as Private.
        /// </summary>
        public enum permissionValue
        {
            Public = 0,
            Private = 1
        }

        #endregion

        #region Constructor

        public RX_syncrepository_content(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            // Without attributes nothing is parsed into the object.
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

		public RX_syncrepository_content(string xml)
			: base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_syncrepository_content()
            : base(NodeName)
        {
        }

        #endregion

        #region Static Members

        public static string NodeName
        {
            get
            {
                return "syncrepository_content";
            }
        }


        public static List<RX_syncrepository_content> fromXml2List(string xml)
        {
            // Null comes back when no element matches.
            List<RX_syncrepository_content> list = null;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            XPathExpression expr = nv.Compile("//" + NodeName);
            // Sorts ascending by the text of the name attribute before the list is built, so the
            // list follows that order and not document order.
            expr.AddSort("@" + AttributeKey.name.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);
            System.Xml.XPath.XPathNodeIterator nit = nv.Select(expr);
            if (nit.Count > 0)
            {
                list = new List<RX_syncrepository_content>();
                while (nit.MoveNext())
                {
                    list.Add(new RX_syncrepository_content(nit.Current));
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


        public string P_name
        {
            get
            {
                return GetAttribute(AttributeKey.name.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.name.ToString(), value.ToString());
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
                SetAttribute(AttributeKey.syncrepository_id.ToString(), value);
            }
        }


        public int P_permission
        {
            get
            {
                // int.Parse throws on text that is not a whole number.
                return int.Parse(GetAttribute(AttributeKey.permission.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.permission.ToString(), value.ToString());
            }
        }


        public string P_permissionString
        {
            get
            {
                // Only an exact 1 yields "Private"; 0 and any other number, such as 2, show as
                // "Public".
                if (P_permission == (int)permissionValue.Private)
                    return permissionValue.Private.ToString();
                else
                    return permissionValue.Public.ToString();
            }
        }


        public int P_attr
        {
            get
            {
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
                // Priority is Offline, MarkForDelete, Disabled, Detached; for example 5
                // (Disabled|Detached) shows "Disabled", and 0 shows "Enabled".
                int i = P_attr;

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
                // MinValue is written as 0, the same value the getter maps back to MinValue.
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
