/*
 * Wraps a "community_agenttype" element whose attributes are limited to the AttributeKey names,
 * and builds a dictionary from a document keyed by each element's agenttype_id.
 */
using System;
using System.Collections.Generic;

namespace QuariTix
{
    /// <summary>
    /// Summary description for RX_Community_agenttype.
    /// </summary>
	public class RX_community_agenttype :  RX_base
	{
        /// <summary>
        /// The member names are the XML attribute names passed to the parser and used in
        /// GetAttribute.
        /// </summary>
        public enum AttributeKey
        {
            id, community_id, agenttype_id, maxinstalls,
            attr, ctime
        };

        public enum attrValue
        {
            Disabled = 0x0001,
            MarkForDelete = 0x0002

        };

        public static string NodeName
        {
            get { return "community_agenttype"; }
        }

                public RX_community_agenttype() :  base(NodeName) { }
        public RX_community_agenttype(System.Xml.XPath.XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_community_agenttype(string xml) : base(NodeName) 
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey))); 
        }



        /// <summary>
        /// Selects community_agenttype elements at any depth in document order, without sorting. It
        /// returns null when there are none, and LoadXml throws on malformed XML.
        /// </summary>
        public static Dictionary<string, RX_community_agenttype> fromXml2List(string xml)
        {
            Dictionary<string, RX_community_agenttype> ret = null;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            // Create a navigable object with the XML data
            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            // Select the node 
            string xpath = "//" + RX_community_agenttype.NodeName;
            System.Xml.XPath.XPathNodeIterator xni_community_agenttype = nv.Select(xpath);
            if (xni_community_agenttype.Count > 0)
            {
                ret = new Dictionary<string,RX_community_agenttype>();
                while (xni_community_agenttype.MoveNext())
                {
                    RX_community_agenttype item = new RX_community_agenttype(xni_community_agenttype.Current);
                    string key = item.GetAttribute(RX_community_agenttype.AttributeKey.agenttype_id.ToString());
                    // A repeated agenttype_id makes Dictionary.Add throw ArgumentException, so the
                    // document may hold only one entry per agent type.
                    ret.Add(key, item);
                }
            }
            return ret;
        }
	}
}
