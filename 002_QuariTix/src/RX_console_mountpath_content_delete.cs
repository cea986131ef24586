/*
 * Carries the mountpath_id, dataset_id, eventcode_id and message attributes of a
 * console_mountpath_content_delete element in an RX_base object. The navigator constructor parses
 * them only when the element has attributes. The string constructor passes the XML and key names
 * to the base FromXml, and the parameterless one sets just the node name.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuariTix
{
    public class RX_console_mountpath_content_delete : RX_base
    {
        //<tag mountpath_id="" dataset_id="" eventcode_id="" message="" />
        public enum AttributeKey
        { mountpath_id, dataset_id, eventcode_id, message } ;

        public RX_console_mountpath_content_delete(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes) 
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_mountpath_content_delete(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_console_mountpath_content_delete()
            : base(NodeName)
        {
            
        }
        public static string NodeName
        { get { return "console_mountpath_content_delete"; } }




    }





}
