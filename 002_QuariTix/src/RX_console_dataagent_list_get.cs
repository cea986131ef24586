/*
 * Wraps a "console_dataagent_list_get" element, built empty, from an XML string or from an
 * XPathNavigator, each keeping only the AttributeKey attribute names. fromXml2List selects every
 * such element at any depth of a document in document order and returns them as a list, or null
 * when none match. LoadXml throws on malformed XML.
 */
using System;
using System.Collections.Generic;

namespace QuariTix
{
    public class RX_console_dataagent_list_get: RX_base
    {
        public RX_console_dataagent_list_get( ) : base(NodeName) { }

        /// <summary>
        /// The member names are the attribute names parsed and used with GetAttribute, and they
        /// include eventcode_id and message.
        /// </summary>
        public enum AttributeKey
        {
            community_id, dataagent_id, dataserver_id,
            dataagentpool_id, user_id, onlydataagent, eventcode_id, message
        };

        public RX_console_dataagent_list_get(string xml)
            : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey))); 
        }

        /// <summary>
        /// An element without attributes yields an empty instance.
        /// </summary>
        public RX_console_dataagent_list_get(System.Xml.XPath.XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public static string NodeName
        {
            get { return "console_dataagent_list_get"; }
        }


        /// <summary>
        /// The result is unsorted and is null, not empty, when no element matches.
        /// </summary>
        public static List<RX_console_dataagent_list_get> fromXml2List(string xml)
        {
            List<RX_console_dataagent_list_get> ret = null;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            // Create a navigable object with the XML data
            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            // Select the node 
            string xpath = "//" + RX_console_dataagent_list_get.NodeName;
            System.Xml.XPath.XPathNodeIterator xni = nv.Select(xpath);
            if (xni.Count > 0)
            {
                ret = new List<RX_console_dataagent_list_get>();
                while (xni.MoveNext())
                {
                    ret.Add(new RX_console_dataagent_list_get(xni.Current));
                }
            }
            return ret;
        }

    }
}
