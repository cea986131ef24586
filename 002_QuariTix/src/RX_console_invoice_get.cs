/*
 * Describes the console_invoice_get element as a serializable RX_base with id, community_id,
 * user_id, errorcode and message keys. It can be built empty, from a navigator, or from XML text.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    /// <summary>
    /// [Serializable] marks this type for runtime serialization; binary serialization also needs
    /// the base type and every field to be serializable.
    /// </summary>
    [Serializable]
    public class RX_console_invoice_get : RX_base
    {
        public enum AttributeKey
        {
            id,
            community_id,
            user_id,
            errorcode,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_invoice_get";
            }
        }
        
        
        
        public RX_console_invoice_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_invoice_get(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_invoice_get() : base(NodeName)
        {
        }

    }
}
