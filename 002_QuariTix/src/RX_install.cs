/*
 * Wraps one install element and turns every install element in an XML document into a list of
 * these objects. The navigator constructor is the only constructor, so instances come only from
 * parsed XML.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
        public class RX_install : RX_base
        {
            public enum attrValue
            {
                Disabled = 1, MarkForDelete = 2,
            }
            /// <summary>
            /// The values are powers of two, so types can be combined as flags: Upgrade with
            /// DBUpdate gives 10.
            /// </summary>
            public enum typeValue
            {
                FullVersion = 1, Upgrade = 2, ServicePack = 4, DBUpdate = 8
            }
            public enum AttributeKey
            {
                id, entity_id, version, number, platform, type, attr, ctime
            }
            public RX_install(XPathNavigator nv) : base(RX_install.NodeName)
            {
                if (nv.HasAttributes)
                {
                    ParseAttributes(Enum.GetNames(typeof(RX_install.AttributeKey)), nv);

                }
            }

            static public string NodeName { get { return "install"; } }

            static public List<RX_install> fromXml2List(string xml)
            {
                List<RX_install> list = null;
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(xml);
                XPathNavigator nv = xmldoc.CreateNavigator();

                string path = @"//" + RX_install.NodeName;
                // No sort is applied, so the list follows document order. Null is returned when
                // nothing matches.
                XPathNodeIterator nodes = nv.Select(path);
                if (nodes.Count > 0)
                {
                    list = new List<RX_install>();
                    while (nodes.MoveNext())
                    {
                        XPathNavigator navigator = nodes.Current;
                        list.Add(new RX_install(navigator));
                    }
                }
                return list;
            }

        }
}
