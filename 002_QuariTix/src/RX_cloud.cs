/*
 * Describes a "cloud" element as a named set of string attributes held by RX_base, with
 * AttributeKey listing the names read from XML. Each constructor passes NodeName to the base. The
 * navigator form reads attributes from an existing element, and the string form hands raw XML to
 * FromXml. attrValue gives bit flags for the attr attribute.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable()]
    public class RX_cloud : RX_base
    {
        #region "declaration"
        public enum AttributeKey
        {
            id,
            name,
            hostname,
            port,
            version,
            protocol,
            repository_hostname,
            repository_name,
            repository_port,
            repository_username,
            attr,
            ctime,
            notes,
            cloudindexpath,
        }

        #endregion

        #region Constructor/Initialization
        public RX_cloud()
            : base(RX_cloud.NodeName)
        {
        }
        public RX_cloud(XPathNavigator nv)
            : base(RX_cloud.NodeName)
        {
            // Attributes are read only when the element has some; otherwise the object keeps just
            // its node name.
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(RX_cloud.AttributeKey)), nv);
        }

        public RX_cloud(string xml)
            : base(RX_cloud.NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(RX_cloud.AttributeKey)));
        }
        #endregion

        public static string NodeName
        {
            get
            {
                return "cloud";
            }
        }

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
