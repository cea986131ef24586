/*
 * Models a taskstat element carrying the running, completed, failed and suspended attributes, and
 * reads every such element of an XML string into a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using RSConstants;

namespace QuariTix
{
    public class RX_taskstat : RX_base
    {
        public static string NodeName => "taskstat";

        public enum AttributeKey
        {
            running,
            completed,
            failed,
            suspended,
        }

        /// <summary>
        /// Attributes are parsed only when the node has any.
        /// </summary>
        public RX_taskstat(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Returns elements in document order with no sort, or null when no taskstat element is
        /// found.
        /// </summary>
        public static List<RX_taskstat> fromXml2List(string xml)
        {
            List<RX_taskstat> objList = null;
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.LoadXml(xml);
            var navigator = xmldoc.CreateNavigator();
            string xpath = "//" + NodeName;
            XPathNodeIterator node = navigator.Select(xpath);
            if (node.Count > 0)
            {
                objList = new List<RX_taskstat>();
                while (node.MoveNext())
                {
                    objList.Add(new RX_taskstat(node.Current));
                }
            }
            return objList;
        }
    }
}
