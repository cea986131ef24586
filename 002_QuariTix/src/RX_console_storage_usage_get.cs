/*
 * Wraps one console_storage_usage_get element with the attributes days, eventcode_id and message,
 * and builds it from a navigator, from an XML string or empty. The static fromXml2List parses a
 * whole XML string and turns every element of that name, at any depth, into its own instance.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_console_storage_usage_get: RX_base
    {
        public enum AttributeKey { days = 0, eventcode_id, message };

        // identify the xml string root
        public static string NodeName
        {
            get { return "console_storage_usage_get"; }
        }

        public RX_console_storage_usage_get(XPathNavigator nv) : base(RX_console_storage_usage_get.NodeName)
        {
            if (nv.HasAttributes)
            {
                base.ParseAttributes(typeof(RX_console_storage_usage_get.AttributeKey).GetEnumNames(), nv);
            }
        }

        public RX_console_storage_usage_get(string xml) : base(RX_console_storage_usage_get.NodeName)
        {
            base.FromXml(xml, typeof(RX_console_storage_usage_get.AttributeKey).GetEnumNames());
        }

        public RX_console_storage_usage_get() : base(RX_console_storage_usage_get.NodeName)
        {
        }



        /// <summary>
        /// Returns null rather than an empty list when the document holds no matching element, so
        /// callers must check for null. Malformed XML makes LoadXml throw XmlException.
        /// </summary>
        public static List<RX_console_storage_usage_get> fromXml2List(string xml)
        {
            List<RX_console_storage_usage_get> res = null;
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities named in the text aren't fetched during
            // LoadXml.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            XPathNavigator navigator = doc.CreateNavigator();
            string x = "//" + RX_console_storage_usage_get.NodeName;
            XPathNodeIterator iter = navigator.Select(x);
            if (iter.Count > 0)
            {
                res = new List<RX_console_storage_usage_get>();
                while (iter.MoveNext())
                {
                    res.Add(new RX_console_storage_usage_get(iter.Current));
                }
            }
            return res;
        }
    }
}
