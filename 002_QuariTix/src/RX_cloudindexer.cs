/*
 * Represents a cloudindexer element as an RX_base attribute record with host, version, operating
 * system, index path, attr, time and space attributes, but no typed properties. A record is built
 * from a navigator, built from an XML string or starts empty, and fromXml2List collects every
 * cloudindexer element of a document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable]
    public class RX_cloudindexer : RX_base
    {
        public enum AttributeKey
        {
            id,/* uint64 */
            cloud_id, /* uint64 */
            hostname, /* string(105) */
            version,/* string(60) */
            os_name,/* string(30) */
            os_version,/* string(30) */
            os_arch,/* string(30) */
            cloudindexpath,/* text */
            attr, /* string(3) */
            ctime,/* unit32 */
            freespace,/* unit32 */
            totalspace,/* unit32 */
        }

        /// <summary>
        /// Bit flags for the attr attribute. A value may combine several flags; for example, 6 is
        /// MarkForDelete plus Detached.
        /// </summary>
        public enum attrValue
        {
            Disabled = (1 << 0),
            MarkForDelete = (1 << 1),
            Detached = (1 << 2),
            Offline = (1 << 3),
            NotExist = (1 << 4),
        }

        public RX_cloudindexer() :
            base(NodeName)
        {
        }

        public RX_cloudindexer(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_cloudindexer(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public static string NodeName
        {
            get
            {
                return "cloudindexer";
            }
        }

        /// <summary>
        /// The compiled expression gets no sort key, so records keep document order. Returns null
        /// instead of an empty list when no element matches, and malformed XML throws from LoadXml.
        /// </summary>
        public static List<RX_cloudindexer> fromXml2List(string xml)
        {
            List<RX_cloudindexer> objs = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xml);
            XPathNavigator nv = xmlDoc.CreateNavigator();

            //Create a query.
            string sortExpr = "//" + NodeName;
            XPathExpression expr = nv.Compile(sortExpr);
            
            //Select the nodes
            XPathNodeIterator iterator = nv.Select(expr);
            if (iterator.Count > 0)
            {
                objs = new List<RX_cloudindexer>();
                while (iterator.MoveNext())
                {
                    objs.Add(new RX_cloudindexer(iterator.Current));
                }
            }
            return objs;
        }
    }
}
