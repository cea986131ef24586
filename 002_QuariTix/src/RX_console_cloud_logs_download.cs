/*
 * Wraps a console_cloud_logs_download XML element in an RX_base attribute set named by
 * AttributeKey. It can be built empty, from a navigator (attributes are parsed only if present),
 * or from an XML string through FromXml.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_cloud_logs_download : QuariTix.RX_base
    {
        /// <summary>
        /// cloud_id is 0 and the other four names follow in order; every name is given to the base
        /// parser.
        /// </summary>
        public enum AttributeKey
        {
            cloud_id = 0,
            user_id,
            startdate,
            errorcode,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_cloud_logs_download";
            }
        }

        public RX_console_cloud_logs_download(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_console_cloud_logs_download.AttributeKey)), nv);
            }
        }

        public RX_console_cloud_logs_download(string xml) : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_console_cloud_logs_download.AttributeKey)));
        }

        public RX_console_cloud_logs_download() : base(NodeName)
        {
        }

    }
}
