/*
 * Converts console_mountpath_usage_get elements into RX_base objects carrying keys such as days,
 * aggregate, mostrecent and details. fromXml2List parses the XML string, gathers every element
 * named NodeName at any depth and builds one object per match through the navigator constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;
using RSUtility;

namespace QuariTix
{
    public class RX_console_mountpath_usage_get : RX_base
    {
        public enum AttributeKey
        {
            days,
            aggregate,
            mostrecent,
            mountpath_id,
            details,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_mountpath_usage_get";
            }
        }
        
        /// <summary>
        /// Returns null when no element matches, otherwise a list in document order; for example,
        /// two matching elements give a list with Count 2. LoadXml throws XmlException on malformed
        /// text before any object is built.
        /// </summary>
        public static List<RX_console_mountpath_usage_get> fromXml2List(string xml)
        {
            
            List<RX_console_mountpath_usage_get> list = null;
            
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XPathNavigator navigator = xmlDoc.CreateNavigator();
            string xPath = "//" + NodeName;
            var iter = navigator.Select(xPath);
            if (iter.Count > 0)
            {
                list = new List<RX_console_mountpath_usage_get>();
                while (iter.MoveNext())
                {
                    list.Add(new RX_console_mountpath_usage_get(iter.Current));
                }
            }
            return list;
            
        }
        

        /// <summary>
        /// fromXml2List calls this constructor for every matched node.
        /// </summary>
        public RX_console_mountpath_usage_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_mountpath_usage_get(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_mountpath_usage_get() : base(NodeName)
        {
        }

    }
}
