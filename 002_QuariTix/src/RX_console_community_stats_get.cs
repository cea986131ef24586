/*
 * Wraps a console_community_stats_get XML element in an RX_base attribute set named by
 * AttributeKey. It can be built empty, from a navigator that parses only when attributes exist, or
 * from an XML string through FromXml.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_community_stats_get : QuariTix.RX_base
    {
        /// <summary>
        /// community_id starts at 0 and starttime, endtime, eventcode_id and message follow as 1 to
        /// 4.
        /// </summary>
        public enum AttributeKey
        {
            community_id = 0,
            starttime,
            endtime,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_community_stats_get";
            }
        }

        public RX_console_community_stats_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_console_community_stats_get.AttributeKey)), nv);
            }
        }

        public RX_console_community_stats_get(string xml) : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_console_community_stats_get.AttributeKey)));
        }

        public RX_console_community_stats_get() : base(NodeName)
        {
        }

    }
}
