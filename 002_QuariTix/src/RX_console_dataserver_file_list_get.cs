/*
 * Maps console_dataserver_file_list_get elements onto RX_base objects. fromXml2List parses a whole
 * XML string, finds every element named NodeName at any depth and builds one object per match
 * through the navigator constructor. That constructor passes the AttributeKey names for the
 * matched element to ParseAttributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;
using RSUtility;

namespace QuariTix
{
    public class RX_console_dataserver_file_list_get : RX_base
    {
        public enum AttributeKey
        {
            dataserver_id,
            parentpath,
            depth,
            includehidden,
            loadpathsize,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_dataserver_file_list_get";
            }
        }
        
        /// <summary>
        /// Returns null rather than an empty list when no element matches, so callers must check
        /// for null. A document with three matching elements yields three objects in document
        /// order. Malformed XML makes LoadXml throw XmlException.
        /// </summary>
        public static List<RX_console_dataserver_file_list_get> fromXml2List(string xml)
        {
            
            List<RX_console_dataserver_file_list_get> list = null;
            
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XPathNavigator navigator = xmlDoc.CreateNavigator();
            // The leading // searches all descendants, so matches nested under any parent are
            // included.
            string xPath = "//" + NodeName;
            var iter = navigator.Select(xPath);
            if (iter.Count > 0)
            {
                list = new List<RX_console_dataserver_file_list_get>();
                while (iter.MoveNext())
                {
                    list.Add(new RX_console_dataserver_file_list_get(iter.Current));
                }
            }
            return list;
            
        }
        

        public RX_console_dataserver_file_list_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataserver_file_list_get(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_dataserver_file_list_get() : base(NodeName)
        {
        }

    }
}
