/*
 * Wraps a "community_domain" element and gives typed access to its attributes through RX_base. The
 * id is parsed as an int, and the text fields pass through FormatXml when set. Instances come from
 * an empty constructor, an XPathNavigator or an XML string, each parsing only the AttributeKey
 * names. fromXml2List gathers every such element in a document into a list in document order, or
 * returns null when none exist.
 */
using System;
using System.Collections.Generic;

namespace QuariTix
{
    /// <summary>
    /// Summary description for RX_Community_domain.
    /// </summary>
	public class RX_community_domain :  RX_base
	{
        /// <summary>
        /// The member names are the exact attribute names read from and written to the element.
        /// </summary>
        public enum AttributeKey
        {
            id, community_id, domain, orgunit,
            username, pwd
        };


        /// <summary>
        /// These are bit flag values; no property in this class reads or writes them.
        /// </summary>
        public enum attrValue
        {
            Disabled = 0x0001,
            MarkForDelete = 0x0002

        };


        public static string NodeName
        {
            get { return "community_domain"; }
        }

                public RX_community_domain() : base(NodeName) { }
        public RX_community_domain(System.Xml.XPath.XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Unlike RX_community.P_id, this id is parsed as an int on every read, so a missing or
        /// non-numeric id throws.
        /// </summary>
        public int P_id
        {
            get { return int.Parse(this.GetAttribute(AttributeKey.id.ToString())); }
            set { this.SetAttribute(AttributeKey.id.ToString(), value.ToString()); }

        }

        /// <summary>
        /// The community id is kept as raw text with no conversion.
        /// </summary>
        public string P_community_id
        {
            get { return this.GetAttribute(AttributeKey.community_id.ToString()); }
            set { this.SetAttribute(AttributeKey.community_id.ToString(), value); }
        }

        /// <summary>
        /// The setter stores the FormatXml result; assigning null throws at value.ToString().
        /// </summary>
        public string P_domain
        {
            get { return this.GetAttribute(AttributeKey.domain.ToString()); }
            set { this.SetAttribute(AttributeKey.domain.ToString(), 
                RX_base.FormatXml(value.ToString())); }
        }

        /// <summary>
        /// Formatted through FormatXml on set, like P_domain.
        /// </summary>
        public string P_orgunit
        {
            get { return this.GetAttribute(AttributeKey.orgunit.ToString()); }
            set { this.SetAttribute(AttributeKey.orgunit.ToString(), 
                RX_base.FormatXml(value.ToString())); }
        }

        /// <summary>
        /// Formatted through FormatXml on set, like P_domain.
        /// </summary>
        public string P_username
        {
            get { return this.GetAttribute(AttributeKey.username.ToString()); }
            set { this.SetAttribute(AttributeKey.username.ToString(), 
                RX_base.FormatXml(value.ToString())); }
        }

        /// <summary>
        /// Stored as ordinary attribute text after FormatXml, the same as the other text fields.
        /// </summary>
        public string P_pwd
        {
            get { return this.GetAttribute(AttributeKey.pwd.ToString()); }
            set { this.SetAttribute(AttributeKey.pwd.ToString(), 
                RX_base.FormatXml(value.ToString())); }
        }

        /// <summary>
        /// Parses an XML string, restricted to the AttributeKey names.
        /// </summary>
        public RX_community_domain(string xml) : base(NodeName) 
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey))); 
        }



        /// <summary>
        /// Selects community_domain elements at any depth, without sorting, and returns null
        /// instead of an empty list when there are none.
        /// </summary>
        public static List<RX_community_domain> fromXml2List(string xml)
        {
            List<RX_community_domain> ret = null;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            // Create a navigable object with the XML data
            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            // Select the node 
            string xpath = "//" + RX_community_domain.NodeName;
            System.Xml.XPath.XPathNodeIterator xni_community_domain = nv.Select(xpath);
            if (xni_community_domain.Count > 0)
            {
                ret = new List<RX_community_domain>();
                while (xni_community_domain.MoveNext())
                {
                    RX_community_domain item = new RX_community_domain(xni_community_domain.Current);
                    ret.Add(item);
                }
            }
            return ret;
        }
	}
}
