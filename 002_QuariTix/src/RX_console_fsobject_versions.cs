/*
 * Wraps one console_fsobject_versions element in an RX_base object, with seven attribute names
 * from fscontent_id and fsobject_fullname to eventcode_id and message. It is built from an XPath
 * navigator on the element, from an XML string handed to the base FromXml, or empty with just the
 * node name.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    public class RX_console_fsobject_versions : RX_base
    {
        //<tag fscontent_id="" fsobject_fullname="" confirmed="" dataset_id="" fileversions="" eventcode_id="" message="" />
        public enum AttributeKey
        { fscontent_id, fsobject_fullname, confirmed, dataset_id, fileversions, eventcode_id, message } ;

        public RX_console_fsobject_versions(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes) 
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_fsobject_versions(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_console_fsobject_versions()
            : base(NodeName)
        {
            
        }
        public static string NodeName
        { get { return "console_fsobject_versions"; } }


    }





}
