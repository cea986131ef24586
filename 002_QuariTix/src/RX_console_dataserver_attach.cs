/*
 * Represents one console_dataserver_attach XML element as an RX_base object whose recognised
 * attribute names come from AttributeKey. fromXml2List loads a whole XML string, selects every
 * element with that name at any depth and builds one instance per element through the navigator
 * constructor. That constructor parses attributes only when the element has some. The
 * parameterless constructor gives an instance carrying just the node name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    public class RX_console_dataserver_attach : RX_base
    {
        //<tag message_id="" dataserver_id="" user_id=""  />
        public enum AttributeKey
        { message_id, dataserver_id, user_id } ;

        public RX_console_dataserver_attach(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataserver_attach()
            : base(NodeName)
        {
            
        }

        public static string NodeName
        { get { return "console_dataserver_attach"; } }

        public static List<RX_console_dataserver_attach> fromXml2List(string xml)
        {
            List<RX_console_dataserver_attach> items = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nv = doc.CreateNavigator();
            string xpath = "//" + NodeName;

            XPathNodeIterator iterator = nv.Select(xpath);

            // When nothing matched, items stays null, so callers get null rather than an empty
            // list.
            if (iterator.Count > 0)
            {
                items = new List<RX_console_dataserver_attach>();

                while (iterator.MoveNext())
                {
                    items.Add(new RX_console_dataserver_attach(iterator.Current));

                }
            }
            return items;
        }

    }





}
