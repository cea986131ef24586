/*
 * Maps "dataserverpool" XML elements to objects that RX_base backs with string attributes.
 * fromXml2List parses a whole document, sorts every matching element by its name attribute and
 * indexes the results by id. The typed properties convert on each access: integers through
 * Int32.Parse, the creation time through Unix-timestamp helpers on the base class, and free text
 * through FormatXml before it is stored. The attr bit mask is turned into a single status word,
 * chosen by a fixed priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable()]
    public class RX_dataserverpool : RX_base
    {
        /// <summary>
        /// The member names are used verbatim as the XML attribute names.
        /// </summary>
        public enum AttributeKey { id, community_id, name, attr, ctime, notes };
        /// <summary>
        /// Each value is a separate bit, so several can be set together in attr.
        /// </summary>
        public enum attrValue { Disabled = 0x01, MarkForDelete = 0x02, Detached = 0x04, Offline = 0x08, NotExist = 0x10 };

        public RX_dataserverpool() : base(NodeName) { }
        public RX_dataserverpool(XPathNavigator nv) : base(NodeName)
        {
           if (nv.HasAttributes)
           {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
           }
        }
     
        public static string NodeName
        {
            get { return "dataserverpool"; }
        }

        /// <summary>
        /// Matches every "dataserverpool" element at any depth and returns null rather than an
        /// empty dictionary when none match. Callers must check for null.
        /// </summary>
        public static Dictionary<string, RX_dataserverpool> fromXml2List(string xml)
        {
            Dictionary<string, RX_dataserverpool> fileList = null;
            XmlDocument orderDoc = new XmlDocument();
            orderDoc.LoadXml(xml);
            XPathNavigator nav = orderDoc.CreateNavigator();
            XPathExpression expr = nav.Compile(@"//" + NodeName);
            // The elements are sorted by name as text before they are added, so iteration follows
            // name order only as far as the dictionary keeps insertion order.
            expr.AddSort("@"+ AttributeKey.name.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);
            XPathNodeIterator iterator = nav.Select(expr);
            if (iterator.Count > 0)
            {
                fileList = new Dictionary<string, RX_dataserverpool>();
                while (iterator.MoveNext())
                {
                    RX_dataserverpool xp = new RX_dataserverpool(iterator.Current);
                    // The id attribute is the key, so two pools with the same id make
                    // Dictionary.Add throw an ArgumentException.
                    fileList.Add(xp.GetAttribute(AttributeKey.id.ToString()), xp);
                }
            }

            return fileList;
        }

        public string P_id
        {
            get { return GetAttribute(AttributeKey.id.ToString()); }
            set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }

        public string P_community_id
        {
            get { return GetAttribute(AttributeKey.community_id.ToString()); }
            set { SetAttribute(AttributeKey.community_id.ToString(), value.ToString()); }
        }

        public string P_name
        {
            get { return GetAttribute(AttributeKey.name.ToString()); }
            // The name is passed through FormatXml before it is stored, so the getter returns the
            // formatted text and not necessarily the exact string that was assigned.
            set { SetAttribute(AttributeKey.name.ToString(), FormatXml(value.ToString())); }
        }

        public int P_attr
        {
            get
            {
                return Int32.Parse(GetAttribute(AttributeKey.attr.ToString()));
            }
            set { SetAttribute(AttributeKey.attr.ToString(), value.ToString()); }
        }
        /// <summary>
        /// Reports only the first matching flag, in the order Offline, MarkForDelete, Disabled,
        /// Detached. For example, attr 0x0A (Offline plus MarkForDelete) gives "Offline". A value
        /// with no checked bit, including NotExist (0x10) alone, gives "Enabled".
        /// </summary>
        public string P_attrString
        {
            get
            {
                int iattr = P_attr;
                if ((iattr & (int)attrValue.Offline) > 0) { return attrValue.Offline.ToString(); }
                if ((iattr & (int)attrValue.MarkForDelete) > 0) { return attrValue.MarkForDelete.ToString(); }
                if ((iattr & (int)attrValue.Disabled) > 0) { return attrValue.Disabled.ToString(); }
                if ((iattr & (int)attrValue.Detached) > 0) { return attrValue.Detached.ToString(); }
                return "Enabled";
            }
        }

        /// <summary>
        /// The stored value is a Unix-style timestamp. Zero or a negative value reads back as
        /// DateTime.MinValue, and the setter writes 0 for DateTime.MinValue, so "unset" survives a
        /// round trip. A missing or non-numeric value makes double.Parse throw.
        /// </summary>
        public DateTime P_ctime
        {
            get
            {
                double unixvalue = double.Parse(GetAttribute(AttributeKey.ctime.ToString()));
                if (unixvalue <= 0)
                {
                    return DateTime.MinValue;
                }
                return Parse(unixvalue);
            }
            set
            {
                long unixvalue = 0;
                if (value != DateTime.MinValue)
                {
                    unixvalue = ToUnixTimeStampMS(value);
                }
                SetAttribute(AttributeKey.ctime.ToString(), unixvalue.ToString());
            }
        }
        public string P_notes
        {
            get
            {
                return GetAttribute(AttributeKey.notes.ToString());
            }
            // Notes, like the name, go through FormatXml on write.
            set { SetAttribute(AttributeKey.notes.ToString(), FormatXml(value.ToString())); }
        }
        
    }
}
