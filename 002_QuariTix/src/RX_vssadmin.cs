/*
 * Wraps a vssadmin XML element whose attributes, named in AttributeKey, are parsed from a
 * navigator, while the empty constructor builds one to fill in and send. No typed properties are
 * defined for these keys.
 */
using System;

namespace QuariTix
{
    public class RX_vssadmin : RX_base
    {
        public enum AttributeKey
        {
            errorcode,
            message,
            shadowcopyset_id,
            shadowcopy_id,
            original_volume,
            shadowcopy_volume,
            exbackupdoc
        }

        // for wrap the XmlNode
        public RX_vssadmin(System.Xml.XPath.XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        // for new and send to server
        public RX_vssadmin()
            : base(NodeName)
        { }

        public static string NodeName
        {
            get { return "vssadmin"; }
        }
    }
}
