/*
 * Wraps console_dataserverpool_list_get XML elements as RX_base objects keyed by
 * dataserverpool_id, dataserver_id, eventcode_id and message. fromXml2List parses an XML string,
 * selects each element of that name anywhere in the tree and builds an instance from its
 * navigator. Single instances can also come from an XML string or be created empty.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    public class RX_console_dataserverpool_list_get : RX_base
    {
        //<tag dataserver_id="" dataserverpool_id="" eventcode_id="" message="" />
        public enum AttributeKey
        { dataserverpool_id, dataserver_id, eventcode_id, message } ;

        public RX_console_dataserverpool_list_get(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes) 
            {
                // Names are passed in enum declaration order, dataserverpool_id first.
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataserverpool_list_get(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_console_dataserverpool_list_get()
            : base(NodeName)
        {
            
        }
        public static string NodeName
        { get { return "console_dataserverpool_list_get"; } }

        public static List<RX_console_dataserverpool_list_get> fromXml2List(string xml)
        {
            List<RX_console_dataserverpool_list_get> items = null;

            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException on malformed input, so the caller gets an exception and
            // no partial list is returned.
            doc.LoadXml(xml);

            XPathNavigator nv = doc.CreateNavigator();
            string xpath = "//"+NodeName;

            XPathNodeIterator iterator = nv.Select(xpath);

            // Count is taken before MoveNext, so the list is allocated only when at least one
            // element matched; otherwise null is returned.
            if (iterator.Count > 0)
            {
                items = new List<RX_console_dataserverpool_list_get>();

                while (iterator.MoveNext())
                {
                    items.Add(new RX_console_dataserverpool_list_get(iterator.Current));

                }
            }
            return items;
        }

    }





}
