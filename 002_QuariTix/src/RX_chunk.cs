/*
 * Maps a chunk XML element onto an RX_base attribute set whose attribute names come from
 * AttributeKey, and turns every chunk element of a document into a list. Each constructor fixes
 * the node name through NodeName. The navigator constructor parses attributes only when the
 * element has some, and the string constructor hands the whole text to FromXml.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Security;



namespace QuariTix
{
    public class RX_chunk : RX_base
    {   
        /// <summary>
        /// Enum.GetNames returns these member names in declaration order, and they form the name
        /// list given to ParseAttributes and FromXml, so renaming a member changes the attribute
        /// name passed to the base class.
        /// </summary>
        public enum AttributeKey
        {
            id,
            mountpath_id,
            volume_id,
            capacity,
            format,
            attr,
            ctime,
            path ,
            sizeinbytes,
        }

        /// <summary>
        /// Each value is a distinct power of two, so several states can share one integer; for
        /// example, Disabled and Offline together give 1 + 8 = 9.
        /// </summary>
        public enum attrValue
        {
            Disabled = 0x1,
            MarkForDelete = 0x2,
            Detached = 0x4,
            Offline = 0x8,
        }

        public enum formatValue
        {
            File = 0,
            Block = 1,
            FileCompressed = 2,
            MultiFileCompressed = 4,
            MultiFileCompressedPlain = 8,
        }

        public static string NodeName
        {
            get
            {
                return "chunk";
            }
        }

        public RX_chunk(System.Xml.XPath.XPathNavigator nv) : base(RX_chunk.NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_chunk.AttributeKey)), nv);
            }
        }

        public RX_chunk(string xml) : base(RX_chunk.NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_chunk.AttributeKey)));
        }

        public RX_chunk() : base(RX_chunk.NodeName)
        {
        }

        /// <summary>
        /// The result is null rather than an empty list when the document has no chunk element.
        /// "//chunk" matches elements at any depth, in document order, and LoadXml throws on text
        /// that is not well-formed XML.
        /// </summary>
        public static List<RX_chunk> fromXml2List(string xml)
        {
            List<RX_chunk> list = null;
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            XPathNavigator navigator = document.CreateNavigator();
            string xpath = "//" + RX_chunk.NodeName;
            XPathNodeIterator iterator = navigator.Select(xpath);
            if (iterator.Count > 0)
            {
                list = new List<RX_chunk>();
                while (iterator.MoveNext())
                {
                    list.Add(new RX_chunk(iterator.Current));
                }
            }
            return list;
        }
    }
}
