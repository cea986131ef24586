/*
 * Models a taskobjecthistory element and turns an XML string into a list of them, one per matching
 * element, in document order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using RSConstants;

namespace QuariTix
{
    public class RX_taskobjecthistory : RX_base
    {
        public static string NodeName => "taskobjecthistory";

        public enum AttributeKey
        {
            id,
            task_id,
            object_fullname,
            sizeinbytes,
            modified,
            errorcode,
            ctime
        }

        public RX_taskobjecthistory() : base(NodeName)
        {
        }

        /// <summary>
        /// Attributes are parsed only when the navigator's node has any; this class exposes no
        /// typed accessors.
        /// </summary>
        public RX_taskobjecthistory(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Unlike the task and taskhistory lists, no sort is applied, so elements come back in
        /// document order. Returns null when none match; LoadXml throws on malformed XML.
        /// </summary>
        public static List<RX_taskobjecthistory> fromXml2List(string xml)
        {
            List<RX_taskobjecthistory> objList = null;
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.LoadXml(xml);
            var navigator = xmldoc.CreateNavigator();
            string xpath = "//" + NodeName;
            XPathNodeIterator node = navigator.Select(xpath);
            if (node.Count > 0)
            {
                objList = new List<RX_taskobjecthistory>();
                while (node.MoveNext())
                {
                    objList.Add(new RX_taskobjecthistory(node.Current));
                }
            }
            return objList;
        }
    }
}
