/*
 * Wraps one fspath XML element as a set of named attributes and exposes typed properties over the
 * base class's attribute store. An object is built from an XPath navigator or from an XML string,
 * or it starts empty and is filled through setters. fromXml2List finds every fspath element in a
 * document, sorts the elements and builds one object per node through the navigator constructor.
 * Count and size getters use TryParse and fall back to 0, and the time getter falls back to
 * DateTime.MinValue. Setters convert values back to text, and byte counts are also given as
 * formatted strings through FormatBytes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
        /* Root Element */
        [Serializable]
        public class RX_fspath : RX_base
        {
            /// <summary>
            /// Member names double as XML attribute names. Constructors pass Enum.GetNames of this
            /// enum to the base parsing methods, and properties look values up by a member's
            /// ToString. Renaming a member therefore changes which attribute is read and written.
            /// </summary>
            public enum AttributeKey
            {
                name,
                path,
                attr,
                attributes,
                totalfolders,
                totalfiles,
                totalsize,
                vsspath,
                content_id,
                sqlcomponent,
                modified,
                size,
                dataset_name,
                vhd
            }
                        public RX_fspath(XPathNavigator nv) : base(RX_fspath.NodeName)
            {
                // Parsing is skipped for an element with no attributes, which leaves the object
                // holding only its node name.
                if (nv.HasAttributes)
                {
                    ParseAttributes(Enum.GetNames(typeof(RX_fspath.AttributeKey)), nv);

                }
            }

            /// <summary>
            /// Creates an empty element that is filled through the property setters.
            /// </summary>
            public RX_fspath():base(RX_fspath.NodeName)
            {

            }

            /// <summary>
            /// Parses an XML string and reads only the attributes named in AttributeKey.
            /// </summary>
            public RX_fspath(string xml) : base(RX_fspath.NodeName)
            {
                FromXml(xml, Enum.GetNames(typeof(RX_fspath.AttributeKey)));
            }






            static public string NodeName { get { return "fspath"; } }

            /// <summary>
            /// Returns an empty list, not null, when the document has no fspath element. LoadXml
            /// throws on malformed XML.
            /// </summary>
            static public List<RX_fspath> fromXml2List(string xml)
            {
                List<RX_fspath> list = new List<RX_fspath>();
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(xml);
                XPathNavigator nv = xmldoc.CreateNavigator();

                // The leading // matches fspath elements at any depth. Sorting is by attr first
                // and path second, both ascending as plain text. With the values Directory and
                // File, every directory comes before every file because D sorts before F, and
                // entries within each group are ordered by path.
                XPathExpression xpr = nv.Compile(@"//" + RX_fspath.NodeName);
                xpr.AddSort("@" + AttributeKey.attr, XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);
                xpr.AddSort("@" + AttributeKey.path, XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);
                XPathNodeIterator nodes = nv.Select(xpr);
                if (nodes.Count > 0)
                {
                    while (nodes.MoveNext())
                    {
                        // Each node gets its own object, built through the navigator constructor
                        // in sorted order.
                        XPathNavigator navigator = nodes.Current;
                        list.Add(new RX_fspath(navigator));
                    }
                }
                return list;
            }

            public string P_name
            {
                get { return base.GetAttribute(AttributeKey.name.ToString()); }
                // The value passes through FormatXml before it is stored. Assigning null throws,
                // because ToString is called on the value.
                set { base.SetAttribute(AttributeKey.name.ToString(), FormatXml(value.ToString())); }
            }
            public string P_path
            {
                get { return base.GetAttribute(AttributeKey.path.ToString()); }
                set { base.SetAttribute(AttributeKey.path.ToString(), FormatXml(value.ToString())); }
            }

            /// <summary>
            /// Returns true only when attr holds exactly Directory, compared case-sensitively. A
            /// missing attr or any other text reads as false. Setting false writes File instead of
            /// removing the attribute.
            /// </summary>
            public bool IsDirectory
            {
                get
                {
                    string attr = base.GetAttribute(AttributeKey.attr.ToString());
                    return (attr != null && attr.Equals("Directory"));
                }
                set
                {
                    if (value)
                    {
                        base.SetAttribute(AttributeKey.attr.ToString(), "Directory");
                    }
                    else
                    {
                        base.SetAttribute(AttributeKey.attr.ToString(), "File");
                    }
                }
            }
            /// <summary>
            /// Reads the attributes attribute as a flag: only the exact text 1 counts as hidden.
            /// The setter writes 1 or 0.
            /// </summary>
            public bool IsHidden
            {
                get
                {
                    string attr = base.GetAttribute(AttributeKey.attributes.ToString());
                    return (attr != null && attr.Equals("1"));
                }
                set
                {
                    if (value)
                    {
                        base.SetAttribute(AttributeKey.attributes.ToString(), "1");
                    }
                    else
                    {
                        base.SetAttribute(AttributeKey.attributes.ToString(), "0");
                    }
                }
            }


            /// <summary>
            /// TryParse leaves num at 0 when the attribute is missing or is not a whole number, so
            /// an absent count reads as 0 instead of throwing. P_totalfiles, P_totalsize and P_size
            /// follow the same pattern.
            /// </summary>
            public long P_totalfolders
            {
                get
                {
                    long num = 0;
                    long.TryParse(base.GetAttribute(AttributeKey.totalfolders.ToString()), out num);
                    return num;
                }
                set { base.SetAttribute(AttributeKey.totalfolders.ToString(), value.ToString()); }
            }
            public long P_totalfiles
            {
                get
                {
                    long num = 0;
                    long.TryParse(base.GetAttribute(AttributeKey.totalfiles.ToString()), out num);
                    return num;
                }
                set { base.SetAttribute(AttributeKey.totalfiles.ToString(), value.ToString()); }
            }
            public long P_totalsize
            {
                get
                {
                    long num = 0;
                    long.TryParse(base.GetAttribute(AttributeKey.totalsize.ToString()), out num);
                    return num;
                }
                set { base.SetAttribute(AttributeKey.totalsize.ToString(), value.ToString()); }
            }
            /// <summary>
            /// Read-only formatted form of P_totalsize, produced by FormatBytes.
            /// </summary>
            public string P_totalsizeString
            {
                get
                {
                    return FormatBytes(P_totalsize);
                }
            }

            /// <summary>
            /// The time is stored as a number. Missing, unparsable, zero or negative text reads as
            /// DateTime.MinValue, and any positive value is converted by RX_base.Parse. The setter
            /// writes 0 for DateTime.MinValue, so MinValue is stored as 0 and reads back as
            /// MinValue.
            /// </summary>
            public DateTime P_modified
            {
                get
                {
                    double num = 0;
                    double.TryParse(base.GetAttribute(AttributeKey.modified.ToString()), out num);
                    if (num <= 0)
                    {
                        return DateTime.MinValue;
                    }
                    return RX_base.Parse(num);
                }
                set
                {
                    long num = 0;
                    if (value != DateTime.MinValue)
                        num = ToUnixTimeStampMS(value);
                    base.SetAttribute(AttributeKey.modified.ToString(), num.ToString());
                }
            }
            public long P_size
            {
                get
                {
                    long size = 0;
                    long.TryParse(base.GetAttribute(AttributeKey.size.ToString()), out size);
                    return size;
                }
                set { base.SetAttribute(AttributeKey.size.ToString(), value.ToString()); }
            }
            public string P_sizeString
            {
                get
                {
                    return FormatBytes(P_size);
                }
            }
            /// <summary>
            /// Read-only here, so dataset_name can only come from parsed XML.
            /// </summary>
            public string P_dataset_name
            {
                get { return base.GetAttribute(AttributeKey.dataset_name.ToString()); }
            }
        /// <summary>
        /// Unlike P_name and P_path, this value and P_vhd are stored without passing through
        /// FormatXml.
        /// </summary>
        public string P_content_id
            {
                get { return base.GetAttribute(AttributeKey.content_id.ToString()); }
                set { base.SetAttribute(AttributeKey.content_id.ToString(), value); }
            }

            public string P_vhd
            {
                get { return base.GetAttribute(AttributeKey.vhd.ToString()); }
                set { base.SetAttribute(AttributeKey.vhd.ToString(), value); }
            }

    }
}
