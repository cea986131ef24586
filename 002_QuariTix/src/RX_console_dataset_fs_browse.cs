/*
 * Carries the attributes of a console_dataset_fs_browse element in an RX_base object. The nine
 * names run from dataset_id and path through depth, confirmed and searchterms to eventcode_id and
 * message. fromXml2List converts an XML string into one instance per matching element found
 * anywhere in the document. Single instances come from a navigator, an XML string or the empty
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    public class RX_console_dataset_fs_browse : RX_base
    {
        //<tag dataset_id="" fscontent_id="" path="" task_id="" depth="" confirmed="" searchterms="" eventcode_id="" message="" />
        public enum AttributeKey
        { dataset_id, fscontent_id, path, task_id, depth, confirmed, searchterms, eventcode_id, message } ;

        public RX_console_dataset_fs_browse(XPathNavigator nv)
            : base(NodeName)
        {
            // When the element has no attributes, ParseAttributes is not called and only the node
            // name is kept.
            if (nv.HasAttributes) 
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataset_fs_browse(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_console_dataset_fs_browse()
            : base(NodeName)
        {
            
        }
        public static string NodeName
        { get { return "console_dataset_fs_browse"; } }

        public static List<RX_console_dataset_fs_browse> fromXml2List(string xml)
        {
            List<RX_console_dataset_fs_browse> items = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nv = doc.CreateNavigator();
            string xpath = "//"+NodeName;

            XPathNodeIterator iterator = nv.Select(xpath);

            // For a document with three console_dataset_fs_browse elements the list holds three
            // items in document order; with none, null is returned.
            if (iterator.Count > 0)
            {
                items = new List<RX_console_dataset_fs_browse>();

                while (iterator.MoveNext())
                {
                    items.Add(new RX_console_dataset_fs_browse(iterator.Current));

                }
            }
            return items;
        }

    }





}
