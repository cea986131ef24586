/*
 * Wraps a "console_dataagent_file_list_get" element, built empty, from an XML string or from an
 * XPathNavigator. In every case only the AttributeKey names are parsed. fromXml2List loads a
 * document, selects every matching element at any depth in document order, and returns them as a
 * list, or null when none exist. LoadXml throws on malformed input before any element is read.
 */
using System;
using System.Collections.Generic;

namespace QuariTix
{
    public class RX_console_dataagent_file_list_get : RX_base
    {
        /// <summary>
        /// The member names are the XML attribute names, including eventcode_id and message
        /// alongside the request fields.
        /// </summary>
        public enum AttributeKey
        {
            dataagent_id, parentpath, depth, includehidden,
            loadpathsize , eventcode_id, message
        };

        public RX_console_dataagent_file_list_get( ) : base(NodeName) { }

        public RX_console_dataagent_file_list_get(string xml)
            : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey))); 
        }

        /// <summary>
        /// An element without attributes produces an instance with nothing set.
        /// </summary>
        public RX_console_dataagent_file_list_get(System.Xml.XPath.XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public static string NodeName
        {
            get { return "console_dataagent_file_list_get"; }
        }


        /// <summary>
        /// Checking the count first means an empty match returns null, so callers must test for
        /// null before iterating.
        /// </summary>
        public static List<RX_console_dataagent_file_list_get> fromXml2List(string xml)
        {
            List<RX_console_dataagent_file_list_get> ret = null;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            // Create a navigable object with the XML data
            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            // Select the node 
            string xpath = "//" + RX_console_dataagent_file_list_get.NodeName;
            System.Xml.XPath.XPathNodeIterator xni = nv.Select(xpath);
            if (xni.Count > 0)
            {
                ret = new List<RX_console_dataagent_file_list_get>();
                while (xni.MoveNext())
                {
                    ret.Add(new RX_console_dataagent_file_list_get(xni.Current));
                }
            }
            return ret;
        }

    }
}
