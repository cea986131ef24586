/*
 * Builds a list of generic RX_base records from an XML string. Each element named nodeName
 * anywhere in the document becomes one record holding copies of all its attributes, and the
 * records are ordered by the sortExpr attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    public class RXCollection : List<RX_base>
    {
        public RXCollection(String rxXML, String nodeName, String sortExpr)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(rxXML);
            XPathNavigator nv = xmlDoc.CreateNavigator();

            //Create a query.
            XPathExpression expr = nv.Compile("//" + nodeName);
            // Sorting is by text, so values 9 and 10 come out as 10 then 9.
            expr.AddSort("@" + sortExpr, XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);

            //Select the nodes
            XPathNodeIterator iterator = nv.Select(expr);
            while (iterator.MoveNext())
            {
                RX_base rx = new RX_base(nodeName);
                // The node is cloned so that walking its attributes does not move the iterator's
                // current node.
                XPathNavigator node = iterator.Current.Clone();
                if (node.MoveToFirstAttribute())
                {
                    do { rx.SetAttribute(node.Name, node.Value); } while (node.MoveToNextAttribute());
                }
                Add(rx);
            }
        }
    }
}
