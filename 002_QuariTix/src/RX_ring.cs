/*
 * Wraps a "ring" element as attributes held by RX_base. Its only constructor takes an XPath
 * navigator, so a ring is always read from an existing element. AttributeKey limits the names
 * read, and attrValue gives bit flags for attr.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_ring : RX_base
    {
        #region "declaration"
        public enum AttributeKey
        {
            id,
            name,
            master_dataserver_id,
            attr,
            ctime,
            notes,
        }

        #endregion

        #region Constructor/Initialization
        public static string NodeName { get { return "ring"; } }

        public RX_ring(XPathNavigator nv)
            : base(RX_ring.NodeName)
        {
            // Attributes are parsed only when the element has any.
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(RX_ring.AttributeKey)), nv);
        }
        #endregion

        public enum attrValue
        {
            Disabled = 0x00000001,
            MarkForDelete = 0x00000002,
            Detached = 0x00000004,
            Offline = 0x00000008,
            NotExist = 0x00000010
        }
    }
}
