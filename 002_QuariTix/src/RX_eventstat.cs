/*
 * Carries the critical, error and warning counts of one eventstat element. The only constructor
 * takes an XPath node, so creating objects from text goes through fromXml2List, which collects
 * every eventstat element in a document. There are no properties; values are read by AttributeKey
 * name through the base class.
 */
using System.Collections.Generic;
using System;

namespace QuariTix
{
    //<eventstat critical="3" error="8" warning="233"/>
    public class RX_eventstat : RX_base
    {
        public enum AttributeKey : int
        {
            critical,
            error,
            warning,

        }

        public RX_eventstat(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(System.Enum.GetNames(typeof(RX_eventstat.AttributeKey)), nv);
        }

        public static string NodeName
        {
            get
            {
                return "eventstat";
            }
        }

        /// <summary>
        /// Returns null when the document holds no eventstat element.
        /// </summary>
        public static List<RX_eventstat> fromXml2List(string xml)
        {
            List<RX_eventstat> list = null;

            System.Xml.XmlDocument data = new System.Xml.XmlDocument();
            data.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = data.CreateNavigator();
            string nodepath = "//" + NodeName;

            System.Xml.XPath.XPathNodeIterator nodes = nv.Select(nodepath);
            if (nodes.Count > 0)
            {
                list = new List<RX_eventstat>();

                while (nodes.MoveNext())
                {
                    list.Add(new RX_eventstat(nodes.Current));
                }

            }
            return list;
        }
    }

}
