/*
 * Wraps one content_object_prune element whose attribute names come from AttributeKey: content_id,
 * pathhash, path, modified and dtime. Each constructor passes the element name to RX_base. The
 * navigator form hands the enum names to ParseAttributes, and the string form hands them to
 * FromXml.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable()]
    public class RX_content_object_prune : RX_base
    {
        #region Static
        /// <summary>
        /// Enums for the nodes attributes
        ///</summary>
        public enum AttributeKey { content_id, pathhash, path, modified, dtime };
        // identify the xml string root
        public static string NodeName
        {
            get { return "content_object_prune"; }
        }

        #endregion

        #region Constructors

        public RX_content_object_prune(XPathNavigator nv)
            : base(RX_content_object_prune.NodeName)
        {
            // An element without attributes gets no ParseAttributes call, so the instance keeps
            // only its name.
            if (nv.HasAttributes)
            {
                ParseAttributes(typeof(RX_content_object_prune.AttributeKey).GetEnumNames(), nv);
            }
        }

        public RX_content_object_prune(String xml)
            : base(RX_content_object_prune.NodeName)
        {
            FromXml(xml, typeof(RX_content_object_prune.AttributeKey).GetEnumNames());
        }

        public RX_content_object_prune()
            : base(RX_content_object_prune.NodeName)
        {
        }
        #endregion
    }
}
