/*
 * Wraps a user_role XML element so its attributes can be read through string properties keyed by
 * the AttributeKey enum. An instance is either created empty or built from an XPath navigator on
 * an existing element, which is passed to ParseAttributes along with the enum's member names.
 * fromXml2List loads a whole XML string, selects every user_role element at any depth and wraps
 * each one in document order.
 */
using System;
using System.Collections.Generic;

namespace QuariTix
{
    public class RX_user_role : RX_base
    {
        #region --- public inner ---
        public enum AttributeKey
        {
            id,
            user_id,
            role_id,
            attr,
            ctime
        }

        public enum attrValue
        {
            /// <summary>
            /// The values are distinct powers of two, so several can share one integer; for
            /// example, Disabled and Offline together give 9.
            /// </summary>
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16
        }
        #endregion

        // for wrap the XmlNode
        public RX_user_role(System.Xml.XPath.XPathNavigator nv) : base(NodeName)
        {
            // An element with no attributes skips ParseAttributes entirely.
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        // for new and send to server
        public RX_user_role()
            : base(NodeName)
        { }

        public static string NodeName
        {
            get { return "user_role"; }
        }

        static public List<RX_user_role> fromXml2List(string xml)
        {
            List<RX_user_role> l = null;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            string exp = "//" + NodeName;
            System.Xml.XPath.XPathNodeIterator it = nv.Select(exp);

            // When no user_role element is found, the method returns null rather than an empty
            // list, so callers must check for null.
            if (it.Count > 0)
            {
                l = new List<RX_user_role>();
                while (it.MoveNext())
                { l.Add(new RX_user_role(it.Current)); }
            }
            return l;
        }

        #region --- public properties ---
        public string P_role_id
        {
            get { return GetAttribute(AttributeKey.role_id.ToString()); }
        }
        public string P_user_id
        {
            get { return GetAttribute(AttributeKey.user_id.ToString()); }
        }

        #endregion
    }
}
