/*
 * Wraps a windowsazure_container_browse element with browse_id, containername, prefix and pagesize
 * attribute keys. Like RX_windowsazure_container, it can start empty, wrap a navigator, or parse
 * an XML string through FromXml; each path uses the AttributeKey member names, and no property
 * accessors are defined.
 */
using System;

namespace QuariTix
{
    public class RX_windowsazure_container_browse : RX_base
    {
        public enum AttributeKey
        {
            browse_id,
            containername,
            prefix,
            pagesize
        }

        // for new and send to server
        public RX_windowsazure_container_browse()
            : base(NodeName)
        { }

        // for wrap the XmlNode
        public RX_windowsazure_container_browse(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        } 
        
        public RX_windowsazure_container_browse(string xml)
            : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }


        public static string NodeName
        {
            get { return "windowsazure_container_browse"; }
        }
    
    }
}
