/*
 * Turns console_dataset_storage_usage_get elements into RX_base objects, one per element, keyed by
 * days, dataset_id, eventcode_id and message. fromXml2List loads the XML, selects matches at any
 * depth and hands each positioned navigator to the navigator constructor. That constructor is
 * where the AttributeKey names are passed to ParseAttributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;
using RSUtility;

namespace QuariTix
{
    public class RX_console_dataset_storage_usage_get : RX_base
    {
        public enum AttributeKey
        {
            days,
            dataset_id,
            eventcode_id,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_dataset_storage_usage_get";
            }
        }
        
        /// <summary>
        /// Yields null, not an empty list, when nothing matches. A string containing two such
        /// elements, even under different parents, yields a list of two in document order.
        /// </summary>
        public static List<RX_console_dataset_storage_usage_get> fromXml2List(string xml)
        {
            
            List<RX_console_dataset_storage_usage_get> list = null;
            
            XmlDocument xmlDoc = new XmlDocument();
            // LoadXml throws XmlException on malformed input, so no partial list is returned.
            xmlDoc.LoadXml(xml);

            XPathNavigator navigator = xmlDoc.CreateNavigator();
            string xPath = "//" + NodeName;
            var iter = navigator.Select(xPath);
            if (iter.Count > 0)
            {
                list = new List<RX_console_dataset_storage_usage_get>();
                while (iter.MoveNext())
                {
                    list.Add(new RX_console_dataset_storage_usage_get(iter.Current));
                }
            }
            return list;
            
        }
        

        public RX_console_dataset_storage_usage_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataset_storage_usage_get(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_dataset_storage_usage_get() : base(NodeName)
        {
        }

    }
}
