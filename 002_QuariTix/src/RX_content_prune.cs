/*
 * Wraps one content_prune element with the attributes task_id, content_id, dtime and index.
 * GetEnumNames yields them in declaration order because the enum sets no explicit values. Like the
 * other RX_ types here, it is built from a navigator, from an XML string or empty.
 */
using System;
using System.Xml.XPath;
namespace QuariTix
{
    [Serializable()]
    public class RX_content_prune : RX_base
    {
        #region Static
        /// <summary>
        /// Enums for the nodes attributes
        ///</summary>
        public enum AttributeKey { task_id, content_id, dtime, index }
        ;
        // identify the xml string root
        public static string NodeName
        {
            get { return "content_prune"; }
        }

        #endregion

        #region Constructors

        public RX_content_prune(XPathNavigator nv)
            : base(RX_content_prune.NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(typeof(RX_content_prune.AttributeKey).GetEnumNames(), nv);
            }
        }

        public RX_content_prune(String xml)
            : base(RX_content_prune.NodeName)
        {
            FromXml(xml, typeof(RX_content_prune.AttributeKey).GetEnumNames());
        }

        /// <summary>
        /// Sets only the element name; no attributes are parsed.
        /// </summary>
        public RX_content_prune()
            : base(RX_content_prune.NodeName)
        {
        }
        #endregion
    }
}
