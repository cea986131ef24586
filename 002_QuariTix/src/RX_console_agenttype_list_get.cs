/*
 * Wraps a "console_agenttype_list_get" element, built empty, from an XML string or from an
 * XPathNavigator, each parsing only the AttributeKey names. fromXml2List collects every such
 * element of a document into a list, or returns null when there are none.
 */
using System;
using System.Collections.Generic;

namespace QuariTix
{
    public class RX_console_agenttype_list_get: RX_base
    {
        public RX_console_agenttype_list_get( ) : base(NodeName) { }

        public RX_console_agenttype_list_get(string xml)
            : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey))); 
        }



        public RX_console_agenttype_list_get(System.Xml.XPath.XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// The list includes eventcode_id and message, so those attributes are kept when an element
        /// is parsed.
        /// </summary>
        public enum AttributeKey{dataagent_id, eventcode_id, message};

        public static string NodeName
        {
            get { return "console_agenttype_list_get"; }
        }

        /// <summary>
        /// Finds elements anywhere in the document, unsorted, and returns null rather than an empty
        /// list when none match.
        /// </summary>
        public static List<RX_console_agenttype_list_get> fromXml2List(string xml)
        {
            List<RX_console_agenttype_list_get> ret = null;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            // Create a navigable object with the XML data
            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            // Select the node 
            string xpath = "//" + RX_console_agenttype_list_get.NodeName;
            System.Xml.XPath.XPathNodeIterator xni_agenttype = nv.Select(xpath);
            if (xni_agenttype.Count > 0)
            {
                ret = new List<RX_console_agenttype_list_get>();
                while (xni_agenttype.MoveNext())
                {
                    ret.Add(new RX_console_agenttype_list_get(xni_agenttype.Current));
                }
            }
            return ret;
        }
    }
}
