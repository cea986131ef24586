/*
 * Wraps the console_dataagent_logs_download element for RX_base. NodeName is the base's element
 * name, and AttributeKey names the five keys handed to ParseAttributes or FromXml.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_dataagent_logs_download : RX_base
    {
        public enum AttributeKey
        {
            dataagent_id,
            user_id,
            startdate,
            errorcode,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_dataagent_logs_download";
            }
        }
        
        
        
        /// <summary>
        /// Calls ParseAttributes only when the navigator's current node has attributes; a null
        /// navigator throws NullReferenceException at this check.
        /// </summary>
        public RX_console_dataagent_logs_download(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataagent_logs_download(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_dataagent_logs_download() : base(NodeName)
        {
        }

    }
}
