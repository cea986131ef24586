/*
 * Wraps one syncrepository XML element, holding ids, name, quota, size and time fields as string
 * attributes in RX_base behind typed properties. Instances come from a navigator on the element,
 * from an XML string, or start empty, and fromXml2List builds one per matching element sorted by
 * the name attribute. Numeric and date getters parse the stored text on each read, and the *String
 * properties turn those values into display text. ToString returns the name, so formatting an
 * instance yields its name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using BelriVan;

namespace QuariTix
{
    [Serializable]
    public class RX_syncrepository : RX_base
    {
        #region Attributes

		public enum typeValue
		{
			File = 1
		}

        /// <summary>
        /// Member names double as XML attribute names through Enum.GetNames and ToString;
        /// community_name has a getter only, so it is set by parsing, not by this class.
        /// </summary>
        public enum AttributeKey
        {
            id,
            name,
            community_id,
            user_id,
            type,
            dataquotaoption,
            dataquotabytes,
            sizeinbytes,
            sizetime,
            attr,
            ctime,
            community_name,
        }

        /// <summary>
        /// Bit flags for P_attr; P_attrString reports one flag by priority.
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

        public RX_syncrepository(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            // Only an element with attributes is parsed; otherwise no attribute is stored.
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

		public RX_syncrepository(string xml)
			: base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_syncrepository()
            : base(NodeName)
        {
        }

        #endregion

        #region Static Members

        public static string NodeName
        {
            get
            {
                return "syncrepository";
            }
        }


        public static List<RX_syncrepository> fromXml2List(string xml)
        {
            // Null, not an empty list, is returned when no element matches.
            List<RX_syncrepository> list = null;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // No resolver means LoadXml fetches no external DTDs or entities.
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            XPathExpression expr = nv.Compile("//" + NodeName);
            // Matched elements are ordered by the text of their name attribute, ascending; under
            // XPath rules an element without a name compares as an empty string and so sorts
            // first.
            expr.AddSort("@" + AttributeKey.name.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);
            System.Xml.XPath.XPathNodeIterator nit = nv.Select(expr);
            // Count is taken over the sorted set before any element is visited, so the list is
            // only created when there is at least one match.
            if (nit.Count > 0)
            {
                list = new List<RX_syncrepository>();
                while (nit.MoveNext())
                {
                    list.Add(new RX_syncrepository(nit.Current));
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
                // ToString is called on the value, so a null id throws here, while the
                // community_id and user_id setters store the value as given.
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


        public string P_community_id
        {
            get
            {
                return GetAttribute(AttributeKey.community_id.ToString());
            }
            set
            {
                // The string is stored as given, without ToString or FormatXml.
                SetAttribute(AttributeKey.community_id.ToString(), value);
            }
        }


        public string P_user_id
        {
            get
            {
                return GetAttribute(AttributeKey.user_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.user_id.ToString(), value);
            }
        }


        public int P_dataquotaoption
        {
            get
            {
                // int.Parse throws on text that is not a whole number.
                return int.Parse(GetAttribute(AttributeKey.dataquotaoption.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.dataquotaoption.ToString(), value.ToString());
            }
        }


        public long P_dataquotabytes
        {
            get
            {
                // Held as long, so quotas above the int range parse; long.Parse throws on text
                // that is not a whole number.
                return long.Parse(GetAttribute(AttributeKey.dataquotabytes.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.dataquotabytes.ToString(), value.ToString());
            }
        }


        public string P_dataquotabytesString
        {
            get
            {
                // Reads through the P_dataquotabytes getter, so it throws in the same cases;
                // FormatBytes builds the text.
                return FormatBytes(P_dataquotabytes);
            }
        }


        public long P_sizeinbytes
        {
            get
            {
                return long.Parse(GetAttribute(AttributeKey.sizeinbytes.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.sizeinbytes.ToString(), value.ToString());
            }
        }

        public DateTime P_sizetime
        {
            get
            {
                // Zero or less reads as DateTime.MinValue; a positive number goes through Parse.
                double d = double.Parse(GetAttribute(AttributeKey.sizetime.ToString()));
                if (d <= 0)
                    return DateTime.MinValue;

                return Parse(d);
            }
            set
            {
                // DateTime.MinValue is written as 0, matching the getter's zero case.
                long l = 0;
                if (value != DateTime.MinValue)
                {
                    l = ToUnixTimeStampMS(value);
                }
                SetAttribute(AttributeKey.sizetime.ToString(), l.ToString());
            }
        }

        
        public string P_sizetimeString
        {
            get
            {
                // Re-reads the raw attribute instead of P_sizetime; zero or less gives "N/A",
                // otherwise ToShortDateString, whose format follows the current culture.
                double d = double.Parse(GetAttribute(AttributeKey.sizetime.ToString()));
                if (d <= 0)
                    return "N/A";

                return Parse(d).ToShortDateString();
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
                // Priority is Offline, MarkForDelete, Disabled, Detached; for example 10
                // (MarkForDelete|Offline) shows "Offline", and 0 or 16 show "Enabled".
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
                // MinValue is stored as 0 so it reads back as MinValue.
                long l = 0;
                if (value != DateTime.MinValue)
                {
                    l = ToUnixTimeStampMS(value);
                }

                SetAttribute(AttributeKey.ctime.ToString(), l.ToString());
            }
        }


        public string P_community_name
        {
            get
            {
                return GetAttribute(AttributeKey.community_name.ToString());
            }
        }
        #endregion


        public override string ToString()
        {
            // Returns the name attribute, so anything that formats the object with ToString shows
            // the repository name.
            return P_name;
        }
    }
}
