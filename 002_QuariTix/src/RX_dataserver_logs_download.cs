/*
 * Wraps a dataserver_logs_download XML element in an RX_base attribute set named by AttributeKey.
 * It can be built empty, from a navigator that parses only when attributes exist, or from an XML
 * string through FromXml.
 */
using System;
using System.Xml.XPath;


namespace QuariTix
{
    public class RX_dataserver_logs_download : RX_base
    {
        /// <summary>
        /// With no explicit values, dataserver_id is 0 and startdate is 1.
        /// </summary>
        public enum AttributeKey
        {
            dataserver_id,
            startdate,
        }
            

        public static string NodeName
        {
            get
            {
                return "dataserver_logs_download";
            }
        }

        public RX_dataserver_logs_download(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_dataserver_logs_download.AttributeKey)), nv);
            }
        }

        public RX_dataserver_logs_download(string xml) : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_dataserver_logs_download.AttributeKey)));
        }

        public RX_dataserver_logs_download() : base(NodeName)
        {
        }
            
    }
}
