/*
 * Reads user_installs XML elements into records. Unlike the sibling record types, it exposes no
 * typed properties, so its attributes are reached only through the base class. fromXml2List
 * collects every user_installs element in a document and returns null when there are none.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Resources;

namespace QuariTix {
    public class RX_user_installs : RX_base {
        public enum AttributeKey {
            id,
            community_id,
            username,
            hostname,
            component,
            ctime,
        }

        public enum componentValue {
            /// <summary>
            /// Single-bit flags, so several components can be combined, e.g. DataAgent|DataServer
            /// gives 3.
            /// </summary>
            DataAgent = 0x0001,
            DataServer = 0x0002,
            CloudEndPoint = 0x0004,
            FullTextIndexer = 0x0008,
        }

        /// <summary>
        /// The AttributeKey names are what is passed to ParseAttributes, and only when the node has
        /// attributes.
        /// </summary>
        public RX_user_installs(XPathNavigator nv) : base(NodeName) {
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_user_installs(string xml): base(NodeName) {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_user_installs(): base(NodeName) {}

        public static string NodeName { get { return "user_installs"; } }

        public static List<RX_user_installs> fromXml2List(string xml) {
            List<RX_user_installs> list = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
			XPathNavigator nav = doc.CreateNavigator();
			string strExp = @"//" + NodeName;
			XPathNodeIterator it = nav.Select(strExp);

            // The list is created only when something matched, so callers must check the result
            // for null.
            if (it.Count > 0) {
                list = new List<RX_user_installs>();
                while (it.MoveNext()) {
                    list.Add(new RX_user_installs(it.Current));
                }
            }
            return list;
        }

    }
}
