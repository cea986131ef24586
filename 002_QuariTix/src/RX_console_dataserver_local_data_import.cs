/*
 * Holds the importpath, errorcode and message attributes of a console_dataserver_local_data_import
 * element in an RX_base object. It can be built from an XPath navigator on the element, from an
 * XML string passed with the key names to the base FromXml, or empty with just the node name.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    public class RX_console_dataserver_local_data_import : RX_base
    {
        //<tag importpath="" errorcode="" message="" />
        public enum AttributeKey
        { importpath, errorcode, message } ;

        public RX_console_dataserver_local_data_import(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes) 
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataserver_local_data_import(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_console_dataserver_local_data_import()
            : base(NodeName)
        {
            
        }
        public static string NodeName
        { get { return "console_dataserver_local_data_import"; } }




    }





}
