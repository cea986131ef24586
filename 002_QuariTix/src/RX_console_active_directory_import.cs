/*
 * Wraps a "console_active_directory_import" element, restricted to the AttributeKey attribute
 * names, built empty, from an XPathNavigator, or from an XML string.
 */
using System;


namespace QuariTix
{
    public class RX_console_active_directory_import : RX_base
    {
        public enum AttributeKey
        {
            community_id, import_email, import_expiration
        };

        /// <summary>
        /// Parses only the listed attribute names, and an element without attributes is left empty.
        /// </summary>
        public RX_console_active_directory_import(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public static string NodeName
        {
            get { return "console_active_directory_import"; }
        }

        public RX_console_active_directory_import() :
            base(NodeName) { }

        public RX_console_active_directory_import(string xml)
            : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey))); 
        }

    }
}
