/*
 * Represents console_license_update elements, with user_id, key, license, eventcode_id and message
 * attributes, as RX_base objects. fromXml2List parses an XML string, selects every such element
 * anywhere in the document and constructs one object per element from its navigator. Single
 * objects can also be built from an XML string or empty.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    public class RX_console_license_update : RX_base
    {
        //<tag user_id="" key="" license="" eventcode_id="" message="" />
        public enum AttributeKey
        { user_id, key, license, eventcode_id, message } ;

        public RX_console_license_update(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes) 
            {
                // Names go in enum declaration order, user_id first.
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_license_update(string xml)
            : base(NodeName)
        {
            // Unlike the navigator constructor, this path has no attribute check here; the XML
            // string goes straight to FromXml.
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_console_license_update()
            : base(NodeName)
        {
            
        }
        public static string NodeName
        { get { return "console_license_update"; } }

        public static List<RX_console_license_update> fromXml2List(string xml)
        {
            List<RX_console_license_update> items = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nv = doc.CreateNavigator();
            string xpath = "//" + NodeName;

            XPathNodeIterator iterator = nv.Select(xpath);

            // Null, not an empty list, signals that no element matched.
            if (iterator.Count > 0)
            {
                items = new List<RX_console_license_update>();

                while (iterator.MoveNext())
                {
                    items.Add(new RX_console_license_update(iterator.Current));

                }
            }
            return items;
        }

    }





}
