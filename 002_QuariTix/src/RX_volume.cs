/*
 * Wraps a volume XML element with id, mountpath_id, capacity, freespace, attr and ctime attribute
 * keys, and it can be built only from an XPath navigator. fromXml2List turns every volume element
 * in an XML string into one object, in document order and without sorting. No property accessors
 * are defined here.
 */
using System;
using System.Collections.Generic;

namespace QuariTix
{
    public class RX_volume : RX_base
    {
        public enum AttributeKey
        {
            id,
            mountpath_id,
            capacity,
            freespace,
            attr,
            ctime
        }

        public enum attrValue
        {
            /// <summary>
            /// These are distinct bit values, so Detached and NotExist together give 20.
            /// </summary>
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16
        }

        // for wrap the XmlNode
        public RX_volume(System.Xml.XPath.XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public static string NodeName
        {
            get { return "volume"; }
        }

        static public List<RX_volume> fromXml2List(string xml)
        {
            List<RX_volume> l = null;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            string exp = "//" + NodeName;
            System.Xml.XPath.XPathNodeIterator it = nv.Select(exp);

            // Returns null when nothing matches, as the other lists do.
            if (it.Count > 0)
            {
               l = new List<RX_volume>();
                while (it.MoveNext())
                    {l.Add(new RX_volume(it.Current));}
            }
            return l;
        }
    }
}
