/*
 * Models object_chunk and object_version_index_update XML elements as RX_base attribute sets. Each
 * is built from a string via FromXml or from an XPathNavigator via ParseAttributes, with its
 * AttributeKey member names as the attribute list. RX_object_chunk also offers fromXml2List, which
 * returns every object_chunk element at any depth in document order, or null when there is none.
 * Neither class defines typed properties, so values are read and written as text through the
 * inherited accessors.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable]
    public class RX_object_chunk : RX_base
    {
        #region Constructor
        public RX_object_chunk(XPathNavigator nv)
            : base(RX_object_chunk.NodeName)
        {
            // An element without attributes skips ParseAttributes and keeps only its node name.
            if (nv.HasAttributes)
            {
                this.ParseAttributes(System.Enum.GetNames(typeof(RX_object_chunk.AttributeKey)), nv);
            }
        }
        public RX_object_chunk(string xml)
            : base(RX_object_chunk.NodeName)
        {
            this.FromXml(xml, System.Enum.GetNames(typeof(RX_object_chunk.AttributeKey)));
        }
        #endregion

        public static String NodeName
        {
            get { return "object_chunk"; }
        }

        public static List<RX_object_chunk> fromXml2List(string xml)
        {
            // Stays null unless at least one element matches.
            List<RX_object_chunk> x = null;

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xml);
            XPathNavigator nv = xmldoc.CreateNavigator();
            string path = "//" + RX_object_chunk.NodeName;
            XPathNodeIterator nodes = nv.Select(path);
            if (nodes.Count > 0)
            {
                x = new List<RX_object_chunk>();
                while (nodes.MoveNext())
                {
                    x.Add(new RX_object_chunk(nodes.Current));
                }
            }
            return x;
        }

        public enum AttributeKey
        {
            dataserver_id, object_task_id, content_id, path, sizebytes, objectsizebytes,
            offset, modified, attributes, mountpath_id, volume_id, chunk_id, segment,
            ctime, blockoffset, blocksize, attr, deduppathhash
        };
        /// <summary>
        /// Single-bit flags that can be combined; for example 0x09 is Confirmed plus FileDedup.
        /// </summary>
        public enum attrValue { Confirmed = 0x01, FullFile = 0x02, Delete = 0x04, FileDedup = 0x08 };
    }

    [Serializable]
    public class RX_object_version_index_update : RX_base
    {
        #region Constructor
        /// <summary>
        /// Empty instance, to be filled through SetAttribute before use.
        /// </summary>
        public RX_object_version_index_update()
            : base(RX_object_version_index_update.NodeName)
        {
        }
        public RX_object_version_index_update(XPathNavigator nv)
            : base(RX_object_version_index_update.NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(System.Enum.GetNames(typeof(RX_object_version_index_update.AttributeKey)), nv);
            }
        }
        public RX_object_version_index_update(string xml)
            : base(RX_object_version_index_update.NodeName)
        {
            this.FromXml(xml, System.Enum.GetNames(typeof(RX_object_version_index_update.AttributeKey)));
        }
        #endregion

        public static String NodeName
        {
            get { return "object_version_index_update"; }
        }

        public enum AttributeKey
        {
            content_id, path, pathhash, object_task_id, orattr, andattr
        };
    }
}
