/*
 * Carries the console_dataserver_logs_download element on RX_base. The constructors share NodeName
 * for the base and pass the five AttributeKey names, in declaration order, to ParseAttributes or
 * FromXml.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_dataserver_logs_download : RX_base
    {
        public enum AttributeKey
        {
            dataserver_id,
            user_id,
            startdate,
            errorcode,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_dataserver_logs_download";
            }
        }
        
        
        
        public RX_console_dataserver_logs_download(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Delegates the raw XML and the key names to FromXml, which does all the parsing for this
        /// form.
        /// </summary>
        public RX_console_dataserver_logs_download(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_dataserver_logs_download() : base(NodeName)
        {
        }

    }
}
