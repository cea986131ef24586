/*
 * Models an update element and turns an XML string into a list of update entries, each built from
 * its element's attributes through RX_base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_update : RX_base
    {
        public static string NodeName => "update";

        /// <summary>
        /// Member names are the attribute names parsed from each element, so renaming one changes
        /// what is read.
        /// </summary>
        public enum AttributeKey
        {
            version,
            number,
            type,
            restart,
            uninstallable,
            platform,
        }

        public enum attrValue
        {
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16
        }

        public RX_update(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Matches update elements at any depth in document order and returns null, not an empty
        /// list, when none exist; malformed XML throws from LoadXml.
        /// </summary>
        public static List<RX_update> fromXml2List(string xml)
        {
            List<RX_update> objList = null;
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.LoadXml(xml);
            var navigator = xmldoc.CreateNavigator();
            string xpath = "//" + NodeName;
            XPathNodeIterator node = navigator.Select(xpath);
            if (node.Count > 0)
            {
                objList = new List<RX_update>();
                while (node.MoveNext())
                {
                    objList.Add(new RX_update(node.Current));
                }
            }
            return objList;
        }
    }
}
