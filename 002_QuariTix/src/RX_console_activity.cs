/*
 * Wraps a "console_activity" element and provides fromXml2List, which builds one instance for
 * every such element at any depth of a document.
 */
using System;
using System.Collections.Generic;

namespace QuariTix
{
    public class RX_console_activity: RX_base
    {
        /// <summary>
        /// The member names are the attribute names kept when an element is parsed.
        /// </summary>
        public enum AttributeKey
        {
            id, session_id, message_id, ctime
        };

        /// <summary>
        /// This is the only constructor, so instances come only from an existing XML node and never
        /// start empty.
        /// </summary>
        public RX_console_activity(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {


            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }


        public static string NodeName
        {
            get { return "console_activity"; }
        }

        /// <summary>
        /// Selects console_activity elements at any depth in document order. It returns null when
        /// there are none, and LoadXml throws on malformed XML.
        /// </summary>
        public static List<RX_console_activity> fromXml2List(string xml)
        {
            List<RX_console_activity> ret = null;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            // Create a navigable object with the XML data
            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            // Select the node 
            string xpath = "//" + RX_console_activity.NodeName;
            System.Xml.XPath.XPathNodeIterator xni_console = nv.Select(xpath);
            if (xni_console.Count > 0)
            {
                ret = new List<RX_console_activity>();
                while (xni_console.MoveNext())
                {
                    ret.Add(new RX_console_activity(xni_console.Current));
                }
            }
            return ret;
        }
    }
}
