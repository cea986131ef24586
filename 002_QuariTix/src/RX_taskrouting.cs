/*
 * Models a taskrouting element and converts an XML string into a list of them in document order;
 * the class exposes no typed accessors for the parsed attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using RSConstants;

namespace QuariTix
{
    public class RX_taskrouting : RX_base
    {
        public static string NodeName => "taskrouting";

        public enum AttributeKey
        {
            id,
            task_id,
            dataserver_id,
            mountpath_accesspath,
            mountpath_id,
            mountpathpool_id,
            volume_id,
            chunk_id,
            errorcode,
            attr,
            ctime
        }

        /// <summary>
        /// Distinct bits, combinable with OR; for example, MarkForDelete | Detached is 2 + 4 = 6.
        /// </summary>
        public enum attrValue
        {
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16
        }

        public RX_taskrouting(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Matches taskrouting elements at any depth without sorting. Returns null rather than an
        /// empty list when there are none, and lets LoadXml's XmlException escape on malformed
        /// input.
        /// </summary>
        public static List<RX_taskrouting> fromXml2List(string xml)
        {
            List<RX_taskrouting> objList = null;
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.LoadXml(xml);
            var navigator = xmldoc.CreateNavigator();
            string xpath = "//" + NodeName;
            XPathNodeIterator node = navigator.Select(xpath);
            if (node.Count > 0)
            {
                objList = new List<RX_taskrouting>();
                while (node.MoveNext())
                {
                    objList.Add(new RX_taskrouting(node.Current));
                }
            }
            return objList;
        }
    }
}
