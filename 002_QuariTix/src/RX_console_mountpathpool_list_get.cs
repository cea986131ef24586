/*
 * Wraps console_mountpathpool_list_get elements in RX_base objects keyed by seven names:
 * community_id, mountpathpool_id, dataserver_id, community_only, hasmountpath, eventcode_id and
 * message. fromXml2List loads an XML string, selects every element with that name at any depth and
 * builds one object per element from its navigator. Single objects come from a navigator, an XML
 * string or the empty constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    public class RX_console_mountpathpool_list_get : RX_base
    {
        //<tag community_id="" mountpathpool_id="" dataserver_id="" community_only="" hasmountpath="" eventcode_id="" message="" />
        public enum AttributeKey
        { community_id, mountpathpool_id, dataserver_id, community_only, hasmountpath, eventcode_id, message } ;

        public RX_console_mountpathpool_list_get(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes) 
            {
                // The names go to ParseAttributes in enum declaration order.
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_mountpathpool_list_get(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_console_mountpathpool_list_get()
            : base(NodeName)
        {
            
        }
        public static string NodeName
        { get { return "console_mountpathpool_list_get"; } }

        public static List<RX_console_mountpathpool_list_get> fromXml2List(string xml)
        {
            List<RX_console_mountpathpool_list_get> items = null;

            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException on malformed XML, so the caller gets an exception, not
            // null.
            doc.LoadXml(xml);

            XPathNavigator nv = doc.CreateNavigator();
            string xpath = "//"+NodeName;

            XPathNodeIterator iterator = nv.Select(xpath);

            // Null is returned when no element matched.
            if (iterator.Count > 0)
            {
                items = new List<RX_console_mountpathpool_list_get>();

                while (iterator.MoveNext())
                {
                    // Each object reads from iterator.Current, the navigator on the matched
                    // element.
                    items.Add(new RX_console_mountpathpool_list_get(iterator.Current));

                }
            }
            return items;
        }

    }





}
