/*
 * Represents one hypervcontent element, parsed from a navigator or XML string, with read-only
 * access to its id, dataset_id and server. fromXml2List gathers every hypervcontent element in a
 * document, sorts them by server and builds objects through the navigator constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_hypervcontent : RX_base
    {
        /// <summary>
        /// The values are distinct powers of two, so they can be combined as bit flags: Disabled
        /// with Offline gives 9.
        /// </summary>
        public enum attrValue
        {
            Disabled = 1, MarkForDelete = 2, Detached = 4, Offline = 8, NotExist = 16,
        }
        public enum AttributeKey
        {
            id, dataset_id, server, attr, ctime, lastprunetime, fileversions, retentiondays
        }
        public RX_hypervcontent(XPathNavigator nv) : base(RX_hypervcontent.NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(RX_hypervcontent.AttributeKey)), nv);

            }
        }
        public RX_hypervcontent(string xml) : base(RX_hypervcontent.NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(RX_hypervcontent.AttributeKey)));
        }
        public RX_hypervcontent(): base(RX_hypervcontent.NodeName)
        {

        }



        static public string NodeName { get { return "hypervcontent"; } }

        static public List<RX_hypervcontent> fromXml2List(string xml)
        {
            // Stays null when no element matches, so callers must handle a null list instead of an
            // empty one.
            List<RX_hypervcontent> list = null;
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xml);
            XPathNavigator nv = xmldoc.CreateNavigator();

            string path = @"//" + RX_hypervcontent.NodeName;
            XPathExpression xpr = nv.Compile(path);
            // The sort is on the server attribute as ascending text, so numeric server names sort
            // digit by digit: 10 comes before 9.
            xpr.AddSort("@" + AttributeKey.server, XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);
            XPathNodeIterator nodes = nv.Select(xpr);
            if (nodes.Count > 0)
            {
                list = new List<RX_hypervcontent>();
                while (nodes.MoveNext())
                {
                    XPathNavigator navigator = nodes.Current;
                    list.Add(new RX_hypervcontent(navigator));
                }
            }
            return list;
        }



        public string P_dataset_id { get { return base.GetAttribute(AttributeKey.dataset_id.ToString()); } }
        public string P_id { get { return base.GetAttribute(AttributeKey.id.ToString()); } }
        public string P_server { get { return base.GetAttribute(AttributeKey.server.ToString()); } }


    }
}
