/*
 * Maps "path" elements, each holding path, username and password attributes, to records.
 * fromXml2List parses the XML and builds one record per element in document order, returning null
 * when none match. There are no typed accessors, so values are read by key name through the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;

namespace QuariTix
{
    public class RX_path : RX_base
    {
        public enum AttributeKey
        {
            path,
            username,
            password,
        }

        public RX_path(XPathNavigator nv) :
            base(RX_path.NodeName)
        {
            if (nv.HasAttributes) ParseAttributes(Enum.GetNames(typeof(RX_path.AttributeKey)), nv);
        }
        public RX_path() :
            base(RX_path.NodeName)
        {

        }

        public static string NodeName
        {
            get
            {
                return "path";
            }
        }

        public static List<RX_path> fromXml2List(string xml)
        {
            List<RX_path> retV = null;
            // Create an XML document from the XML string
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // Select the nodes
            XPathNavigator nav = doc.CreateNavigator();
            // Matches every element named path at any depth, including one nested inside another
            // record's element, so such a child also becomes a record.
            string exp = "//" + RX_path.NodeName;
            XPathNodeIterator iterator = nav.Select(exp);
            // Loop over returned nodes.
            if (iterator.Count > 0)
            {
                retV = new List<RX_path>(); 
                while(iterator.MoveNext())
                {
                    retV.Add(new RX_path(iterator.Current));
                }
            }

            return retV;
        }
    }
}
