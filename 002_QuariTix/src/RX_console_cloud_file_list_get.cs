/*
 * Maps a console_cloud_file_list_get XML element onto an RX_base attribute set named by
 * AttributeKey. It can be built empty, from a navigator that parses only when attributes exist, or
 * from an XML string. fromXml2List turns every such element of a document into a list through the
 * navigator constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_cloud_file_list_get : QuariTix.RX_base
    {
        /// <summary>
        /// parentpath is 0 and the later names follow by position; all five names are handed to the
        /// base parser.
        /// </summary>
        public enum AttributeKey
        {
            parentpath = 0,
            depth,
            loadpathsize,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_cloud_file_list_get";
            }
        }

        public RX_console_cloud_file_list_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_console_cloud_file_list_get.AttributeKey)), nv);
            }
        }

        public RX_console_cloud_file_list_get(string xml) : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_console_cloud_file_list_get.AttributeKey)));
        }

        public RX_console_cloud_file_list_get() : base(NodeName)
        {
        }

        /// <summary>
        /// Collects every console_cloud_file_list_get element at any depth, in document order. The
        /// result is null, not empty, when there are none, and LoadXml throws on malformed XML.
        /// </summary>
        public static List<RX_console_cloud_file_list_get> fromXml2List(string xml)
        {
            List<RX_console_cloud_file_list_get> List = null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XPathNavigator nav = doc.CreateNavigator();
            String expr = "//" + NodeName;

            XPathNodeIterator nodes = nav.Select(expr);
            if (nodes.Count > 0)
            {
                List = new List<RX_console_cloud_file_list_get>();
                while (nodes.MoveNext())
                {
                    List.Add(new RX_console_cloud_file_list_get(nodes.Current));
                }
            }

            return List;
        }
    }
}
