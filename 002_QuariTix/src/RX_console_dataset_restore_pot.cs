/*
 * Holds the dataset_id, oracontent_id, onlyoldest, eventcode_id and message attributes of a
 * console_dataset_restore_pot element in an RX_base object. An instance is parsed from an XPath
 * navigator on the element when it has attributes, built from an XML string through the base
 * FromXml, or created empty.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    public class RX_console_dataset_restore_pot : RX_base
    {
        //<tag dataset_id="" oracontent_id="" onlyoldest="" eventcode_id="" message="" />
        public enum AttributeKey
        { dataset_id, oracontent_id, onlyoldest, eventcode_id, message } ;

        public RX_console_dataset_restore_pot(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes) 
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataset_restore_pot(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_console_dataset_restore_pot()
            : base(NodeName)
        {
            
        }
        public static string NodeName
        { get { return "console_dataset_restore_pot"; } }

    }





}
