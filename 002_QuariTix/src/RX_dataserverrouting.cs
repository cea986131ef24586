/*
 * Reads "dataserverrouting" elements into attribute-backed objects that link a mount-path pool to
 * a data server, with a precedence value. fromXml2List returns the elements in document order,
 * without sorting, and returns null when the document contains none. Values are reached only
 * through the base-class attribute accessors, because the class declares no typed properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_dataserverrouting : RX_base
    {
        /// <summary>
        /// The member names are used verbatim as the XML attribute names passed to the base parser.
        /// </summary>
        public enum AttributeKey { id, mountpathpool_id, dataserver_id, precedence, attr, ctime};
        public enum attrValue { Disabled = 0x01, MarkForDelete = 0x02, Detached = 0x04, Offline = 0x08, NotExist = 0x10 };
        
        public RX_dataserverrouting(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public static string NodeName
        {
            get { return "dataserverrouting"; }
        }

        /// <summary>
        /// Unlike the pool and dataset lists, this list is not sorted. Callers must handle a null
        /// result when nothing matches.
        /// </summary>
        public static List<RX_dataserverrouting> fromXml2List(string xml)
        {
            List<RX_dataserverrouting> fileList = null;
            XmlDocument orderDoc = new XmlDocument();
            orderDoc.LoadXml(xml);
            XPathNavigator nav = orderDoc.CreateNavigator();
            string comp = @"//" + NodeName;
            XPathNodeIterator iterator = nav.Select(comp);
            if (iterator.Count > 0)
            {
               fileList = new List<RX_dataserverrouting>();
               while (iterator.MoveNext())
               {
                  fileList.Add(new RX_dataserverrouting(iterator.Current));

               }
            }

            return fileList;
        }
    }
}
