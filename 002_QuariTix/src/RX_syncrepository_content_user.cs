/*
 * Wraps one syncrepository_content_user element whose attributes are ids for repository, content,
 * community, role and user, plus community and user names. All fields are strings passed straight
 * to RX_base except id, which is parsed as an int on each read. fromXml2List returns one instance
 * per matching element in document order, or null when there is none.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using BelriVan;

namespace QuariTix
{
    [Serializable]
    public class RX_syncrepository_content_user : RX_base
    {
        #region Attributes

        /// <summary>
        /// Member names serve as the XML attribute names in both parsing and the property
        /// accessors.
        /// </summary>
        public enum AttributeKey
        {
            id,
            syncrepository_id,
            syncrepository_content_id,
            community_id,
            role_id,
            user_id,
            community_name,
            user_name
        }



        #endregion

        #region Constructor

        public RX_syncrepository_content_user(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            // Only an element with attributes is parsed.
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

		public RX_syncrepository_content_user(string xml)
			: base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_syncrepository_content_user()
            : base(NodeName)
        {
        }

        #endregion

        #region Static Members

        public static string NodeName
        {
            get
            {
                return "syncrepository_content_user";
            }
        }


        public static List<RX_syncrepository_content_user> fromXml2List(string xml)
        {
            // Null is returned rather than an empty list when no element matches.
            List<RX_syncrepository_content_user> list = null;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // No resolver, so LoadXml fetches no external DTDs or entities.
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            // No sort is added, so results keep document order, unlike the repository and content
            // lists.
            XPathExpression expr = nv.Compile("//" + NodeName);
            System.Xml.XPath.XPathNodeIterator nit = nv.Select(expr);
            if (nit.Count > 0)
            {
                list = new List<RX_syncrepository_content_user>();
                while (nit.MoveNext())
                {
                    list.Add(new RX_syncrepository_content_user(nit.Current));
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
                // int.Parse throws FormatException if the id text is not a whole number.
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
                // ToString is called on the value, so a null here throws, while the other string
                // setters store the value as given.
                SetAttribute(AttributeKey.syncrepository_id.ToString(), value.ToString());
            }
        }

        public string P_syncrepository_content_id
        {
            get
            {
                return GetAttribute(AttributeKey.syncrepository_content_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.syncrepository_content_id.ToString(), value);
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
                SetAttribute(AttributeKey.community_id.ToString(), value);
            }
        }


        public string P_community_name
        {
            get
            {
                return GetAttribute(AttributeKey.community_name.ToString());
            }
            set
            {
                // community_name can be set here, so it is written back like any other attribute.
                SetAttribute(AttributeKey.community_name.ToString(), value);
            }
        }

        public string P_role_id
        {
            get
            {
                return GetAttribute(AttributeKey.role_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.role_id.ToString(), value);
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
        
        
        public string P_user_name
        {
            get
            {
                return GetAttribute(AttributeKey.user_name.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.user_name.ToString(), value);
            }
        }
        #endregion
    }
}
