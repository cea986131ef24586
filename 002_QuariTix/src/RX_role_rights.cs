/*
 * Wraps a "role_rights" element, holding attributes such as role_id, entity_id, entitytype and
 * rights in RX_base, and turns an XML document into a list of them. The only constructor reads the
 * AttributeKey attributes from an XPath navigator, so instances are always built from XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;

namespace QuariTix
{
    public class RX_role_rights : RX_base
    {
        #region "declaration"
        public enum AttributeKey
        {
            id,
            role_id,
            entity_id,
            entitytype,
            rights,
            attr,
            ctime,
        }

        #endregion

        #region Constructor/Initialization
        public static string NodeName { get { return "role_rights"; } }

        public RX_role_rights(XPathNavigator nv)
            : base(RX_role_rights.NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(RX_role_rights.AttributeKey)), nv);
        }
        #endregion

        #region XML Convertor
        /// <summary>
        /// Selects role_rights elements at any depth in document order. It returns null rather than
        /// an empty list when none match, and LoadXml throws on malformed XML.
        /// </summary>
        public static List<RX_role_rights> fromXml2List(string xml)
        {
            List<RX_role_rights> lst = null;
            XmlDocument oXmlDoc = new XmlDocument();
            oXmlDoc.LoadXml(xml);
            XPathNavigator nv = oXmlDoc.CreateNavigator();
            string nodePath = string.Format("//{0}", RX_role_rights.NodeName);
            XPathNodeIterator iterate = nv.Select(nodePath);
            if (iterate.Count > 0)
            {
                lst = new List<RX_role_rights>();
                while (iterate.MoveNext())
                {
                    RX_role_rights nn = new RX_role_rights(iterate.Current);
                    lst.Add(nn);
                }
            }
            return lst;
        }

        #endregion
 
        /// <summary>
        /// The flags are separate bits and may be combined; for example 6 is MarkForDelete |
        /// Detached.
        /// </summary>
        public enum attrValue
        {
            Disabled = 0x00000001,
            MarkForDelete = 0x00000002,
            Detached = 0x00000004,
            Offline = 0x00000008,
            NotExist = 0x00000010
        }
    }
}
