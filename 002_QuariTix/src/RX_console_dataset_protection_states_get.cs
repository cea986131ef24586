/*
 * Represents the XML element console_dataset_protection_states_get, built from an XPath navigator,
 * from an XML string, or empty. In both parsing paths the names of the AttributeKey members are
 * the attribute names that are read.
 */
using System;


using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_dataset_protection_states_get : RX_base
    {
        /// <summary>
        /// Member names double as the XML attribute names, so renaming one changes which attribute
        /// is read.
        /// </summary>
        public enum AttributeKey
        {
            dataagent_id,
            dataset_id,
            message,
            errorcode_id,
        }

        public RX_console_dataset_protection_states_get(System.Xml.XPath.XPathNavigator nv) :
            base(NodeName)
        {
            // An element without attributes skips parsing.
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_console_dataset_protection_states_get(string xml) :
            base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_console_dataset_protection_states_get() :
            base(NodeName)
        {

        }

        /// <summary>
        /// Every constructor passes this element name to the base class.
        /// </summary>
        static public string NodeName
        {
            get { return "console_dataset_protection_states_get"; }
        }

    }
}
