/*
 * Maps "property" elements, name and value pairs with a platform number, to records. fromXml2List
 * returns one record per matching element in document order, or null when none match. The
 * accessors go through strings: name and value pass through as text, while platform is parsed to
 * int on read and formatted as text on write.
 */
using System;
using System.Collections.Generic;


using System.Xml.XPath;
using System.Xml;
namespace QuariTix
{
    public class RX_property : RX_base
    {
        public enum AttributeKey
        {
            name,
            value,
            platform,
        }
        
        public RX_property(XPathNavigator nv) :
            base(RX_property.NodeName)
        {
            if (nv.HasAttributes) ParseAttributes(Enum.GetNames(typeof(RX_property.AttributeKey)), nv);
        }
        public RX_property(string xml) :
            base(RX_property.NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(RX_property.AttributeKey)));
        }

        public RX_property() :
            base(RX_property.NodeName)
        {

        }


        public static string NodeName
        {
            get
            {
                return "property";
            }
        }

        public static List<RX_property> fromXml2List(string xml)
        {
            List<RX_property> retV = null;
            // Create an XML document from the XML string
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // Select the nodes
            XPathNavigator nav = doc.CreateNavigator();
            // The name test matches "property" exactly, so olproperty elements are not selected.
            string exp = "//" + RX_property.NodeName;
            XPathNodeIterator iterator = nav.Select(exp);
            // Loop over returned nodes.
            if (iterator.Count > 0)
            {
                retV = new List<RX_property>(); 
                while (iterator.MoveNext())
                {
                    RX_property ep = new RX_property(iterator.Current);
                    retV.Add(ep); 
                }
            }

            return retV;
        }
        public string P_name
        {
            get
            {
                return GetAttribute(RX_property.AttributeKey.name.ToString());
            }
            set
            {
                // value.ToString() runs on the incoming value, so assigning null throws
                // NullReferenceException instead of storing anything.
                SetAttribute(RX_property.AttributeKey.name.ToString(), value.ToString());
            }
        }

        public string P_value
        {
            get
            {
                return GetAttribute(RX_property.AttributeKey.value.ToString());
            }
            set
            {
                SetAttribute(RX_property.AttributeKey.value.ToString(), value.ToString());
            }
        }
        public int P_platform
        {
            get
            {
                // Throws unless the stored text is an integer. A value written as 3 is stored as
                // "3" and read back as 3.
                return int.Parse(GetAttribute(RX_property.AttributeKey.platform.ToString()));
            }
            set
            {
                SetAttribute(RX_property.AttributeKey.platform.ToString(), value.ToString());
            }
        }
    }
}
