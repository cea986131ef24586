/*
 * Wraps one syncrepository_extprop element: an id, the repository id it belongs to, a type code
 * and a value. Type and id are parsed as ints on each read; the value goes through FormatXml when
 * set. Equality and hashing use the id attribute, so two instances with the same id compare equal
 * in lists and hash sets. fromXml2List returns one instance per matching element in document
 * order, or null if none.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using BelriVan;

namespace QuariTix
{
    [Serializable]
    public class RX_syncrepository_extprop : RX_base
    {
        #region Attributes

        /// <summary>
        /// Member names are used as the XML attribute names when parsing and in each property.
        /// </summary>
        public enum AttributeKey
        {
            id,
            syncrepository_id,
            extprop_type,
            extprop_value,
        }

        /// <summary>
        /// Each member is a single bit (1, 2, 4 up to 0x800), so codes can be combined with | and
        /// tested with &amp; in the int held by P_extprop_type.
        /// </summary>
        public enum extprop_typeValue
        {
            ExcludeExplicit = 0x00000001,
            IncludeHidden = 0x00000002,
            ExcludeContains = 0x00000004,
            ExcludeContainsCaseSensitive = 0x00000008,
            IncludeFilter = 0x00000010,
            ExcludeFilter = 0x00000020,
            ExcludeFileNameContains = 0x00000040,
            ExcludeFileNameContainsCaseSensitive = 0x00000080,
            ExcludeFolderNameContains = 0x00000100,
            ExcludeFolderNameContainsCaseSensitive = 0x00000200,
            IncludeSymlink = 0x00000400,
            ModifiedNewerThan = 0x000000800,
        }

        #endregion

        #region Constructor
        
        public RX_syncrepository_extprop()
            : base(NodeName)
        {
        }

		public RX_syncrepository_extprop(string xml)
			: base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_syncrepository_extprop(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            // Only an element with attributes is parsed.
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        #endregion

        #region Static Members

        public static string NodeName
        {
            get
            {
                return "syncrepository_extprop";
            }
        }

        /// <summary>
        /// Equality rests only on the id attribute; null or an object of another type is not equal,
        /// and a missing id on this side can throw. GetHashCode hashes the same id.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The as cast gives null for null or for any other type, which makes Equals return
            // false.
            RX_syncrepository_extprop other = obj as RX_syncrepository_extprop;

            return other != null && GetAttribute(AttributeKey.id.ToString()).Equals(other.GetAttribute(AttributeKey.id.ToString()));
        }

        public override int GetHashCode()
        {
            // A null id hashes like an empty string, so instances without an id share one hash
            // code.
            return (GetAttribute(AttributeKey.id.ToString()) ?? "").GetHashCode();
        }

        public static List<RX_syncrepository_extprop> fromXml2List(string xml)
        {
            // Null, not an empty list, when no element matches.
            List<RX_syncrepository_extprop> list = null;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            // No sort is added, so elements keep document order.
            string query = "//" + NodeName;

            System.Xml.XPath.XPathNodeIterator nit = nv.Select(query);
            if (nit.Count > 0)
            {
                list = new List<RX_syncrepository_extprop>();
                while (nit.MoveNext())
                {
                    list.Add(new RX_syncrepository_extprop(nit.Current));
                }
            }
            return list;
        }
        #endregion


        #region Properties


        public int P_id
        {
            get
            {
                // int.Parse throws if the id text is not a whole number.
                return int.Parse(GetAttribute(AttributeKey.id.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.id.ToString(), value.ToString());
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
                SetAttribute(AttributeKey.syncrepository_id.ToString(), value.ToString());
            }
        }


        public string P_extprop_value
        {
            get
            {
                return GetAttribute(AttributeKey.extprop_value.ToString());
            }
            set
            {
                // The value goes through FormatXml before it is stored.
                SetAttribute(AttributeKey.extprop_value.ToString(), FormatXml(value.ToString()));
            }
        }


        public int P_extprop_type
        {
            get
            {
                // Parsed on each read; the result can be tested against extprop_typeValue bits.
                return int.Parse(GetAttribute(AttributeKey.extprop_type.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.extprop_type.ToString(), value.ToString());
            }
        }
        #endregion

    }
}
