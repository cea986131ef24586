/*
 * Maps mountpath, mountpathpool, mountpath_content and mountpath_usage XML elements onto RX_base
 * objects whose state is the element's attribute set. Each class takes its element name from a
 * static NodeName. It builds itself from an XML string or an XPathNavigator by handing the names
 * of its AttributeKey enum members to the inherited FromXml or ParseAttributes. Typed P_
 * properties then read and write those attributes as text through GetAttribute and SetAttribute.
 * Static fromXml2List methods load a whole document, select each matching element at any depth and
 * wrap it. Numeric properties parse the stored text on every read, and the String variants turn
 * codes and flag bits into display labels.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    /// <summary>
    /// One mount path; the attr attribute holds bit flags from attrValue and connection holds a
    /// connectionValue code.
    /// </summary>
    [Serializable]
    public class RX_mountpath : RX_base
    {
        #region Constructor
        /// <summary>
        /// Parses the XML text through the inherited FromXml, passing the AttributeKey member names
        /// as the attribute list to use.
        /// </summary>
        public RX_mountpath(string xml)
            : base(RX_mountpath.NodeName)
        {
            this.FromXml(xml, System.Enum.GetNames(typeof(RX_mountpath.AttributeKey)));
        }

        public RX_mountpath(XPathNavigator nv)
            : base(RX_mountpath.NodeName)
        {
            // An element without attributes skips ParseAttributes and keeps only the node name
            // passed to the base constructor.
            if (nv.HasAttributes)
            {
                this.ParseAttributes(System.Enum.GetNames(typeof(RX_mountpath.AttributeKey)), nv);
            }
        }
        /// <summary>
        /// Empty instance meant to be filled through the P_ setters.
        /// </summary>
        public RX_mountpath()
            : base(RX_mountpath.NodeName)
        {
        }
        #endregion

        /// <summary>
        /// Element name given to the base constructor and used to build the //mountpath XPath
        /// selection.
        /// </summary>
        public static String NodeName
        {
            get { return "mountpath"; }
        }

        /// <summary>
        /// LoadXml throws on malformed text; the //mountpath path matches elements with exactly
        /// that name at any depth, in document order. Unlike the sibling classes, this version
        /// starts with an empty list, so a document without mountpath elements yields an empty list
        /// rather than null.
        /// </summary>
        public static List<RX_mountpath> fromXml2List(string xml)
        {
            List<RX_mountpath> x = new List<RX_mountpath>();

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xml);
            XPathNavigator nv = xmldoc.CreateNavigator();
            string path = "//" + RX_mountpath.NodeName;
            XPathNodeIterator nodes = nv.Select(path);
            if (nodes.Count > 0)
            {
                x = new List<RX_mountpath>();
                while (nodes.MoveNext())
                {
                    x.Add(new RX_mountpath(nodes.Current));
                }
            }
            return x;
        }

        /// <summary>
        /// Member names are the attribute names themselves, because every property passes
        /// ToString() of a member as the key; renaming a member changes which XML attribute is
        /// used.
        /// </summary>
        public enum AttributeKey
        {
            id, mountpathpool_id, label, connection, dataserver_id, username, pwd, capacity, freespace,
            usedspace, precedence, attr, ctime, notes, mountpathpool_name
        };
        /// <summary>
        /// Distinct powers of two combined in the attr attribute, so several can be set at once;
        /// for example 0x48 is Offline plus Full.
        /// </summary>
        public enum attrValue
        {
            Disabled = 0x01, MarkForDelete = 0x02, Detached = 0x04,
            Offline = 0x08, NotExist = 0x10, UnAccessible = 0x20, Full = 0x40,
            MarkOnlineWhenServiceStart = 0x80,
            PendingMoveAndDelete = 0x100, PendingDelete = 0x200, LowSpace=0x400
        };

        /// <summary>
        /// Codes stored in connection; NetworkShared takes the value 2 by following DirectAttached
        /// = 1.
        /// </summary>
        public enum connectionValue
        { DirectAttached = 1, NetworkShared };

        // P_ : property

        public string P_id
        {
            get { return GetAttribute(AttributeKey.id.ToString()); }
            set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }
        public string P_mountpathpool_id
        {
            get { return GetAttribute(AttributeKey.mountpathpool_id.ToString()); }
            set { SetAttribute(AttributeKey.mountpathpool_id.ToString(), value.ToString()); }
        }
        /// <summary>
        /// int.Parse throws when the stored text is not an integer, so reading requires the
        /// attribute to hold a number.
        /// </summary>
        public int P_connection
        {
            get { return int.Parse(GetAttribute(AttributeKey.connection.ToString())); }
            set { SetAttribute(AttributeKey.connection.ToString(), value.ToString()); }
        }
        public string P_dataserver_id
        {
            get { return GetAttribute(AttributeKey.dataserver_id.ToString()); }
            set { SetAttribute(AttributeKey.dataserver_id.ToString(), value.ToString()); }
        }
        public string P_label
        {
            get { return GetAttribute(AttributeKey.label.ToString()); }
            // Label and notes pass through FormatXml before storing; most other setters store the
            // plain ToString() text.
            set { SetAttribute(AttributeKey.label.ToString(), FormatXml(value.ToString())); }
        }
        /// <summary>
        /// Sizes are 64-bit so byte counts above 2^31 fit; long.Parse throws on text that is not a
        /// whole number.
        /// </summary>
        public long P_capacity
        {
            get { return long.Parse(GetAttribute(AttributeKey.capacity.ToString())); }
            set { SetAttribute(AttributeKey.capacity.ToString(), value.ToString()); }
        }
        public string P_capacityString
        {
            // Formats the parsed capacity with the inherited FormatBytes, so it has the same parse
            // requirement as P_capacity.
            get { return FormatBytes(P_capacity); }
        }
        public long P_freespace
        {
            get { return long.Parse(GetAttribute(AttributeKey.freespace.ToString())); }
            set { SetAttribute(AttributeKey.freespace.ToString(), value.ToString()); }
        }
        public string P_freespaceString
        {
            get { return FormatBytes(P_freespace); }
        }
        public long P_usedspace
        {
            get { return long.Parse(GetAttribute(AttributeKey.usedspace.ToString())); }
            set { SetAttribute(AttributeKey.usedspace.ToString(), value.ToString()); }
        }
        public string P_usedspaceString
        {
            get { return FormatBytes(P_usedspace); }
        }
        public int P_precedence
        {
            get { return int.Parse(GetAttribute(AttributeKey.precedence.ToString())); }
            set { SetAttribute(AttributeKey.precedence.ToString(), value.ToString()); }
        }
        public int P_attr
        {
            get { return int.Parse(GetAttribute(AttributeKey.attr.ToString())); }
            set { SetAttribute(AttributeKey.attr.ToString(), value.ToString()); }
        }
        public string P_attrString
        {
            get
            {
                // Reports a single label by fixed precedence: Offline, MarkForDelete, Disabled,
                // Detached, LowSpace, then Full. For example attr 0x442 (MarkForDelete, Full,
                // LowSpace) gives MarkForDelete, and 0x410 (NotExist, LowSpace) gives LowSpace.
                // NotExist, UnAccessible, MarkOnlineWhenServiceStart and both Pending flags are
                // never reported, so 0x10 alone yields Online.
                int attrValue = P_attr;
                if ((attrValue & (int)QuariTix.RX_mountpath.attrValue.Offline) > 0)
                {
                    return QuariTix.RX_mountpath.attrValue.Offline.ToString();
                }
                else if ((attrValue & (int)QuariTix.RX_mountpath.attrValue.MarkForDelete) > 0)
                {
                    return QuariTix.RX_mountpath.attrValue.MarkForDelete.ToString();
                }
                else if ((attrValue & (int)QuariTix.RX_mountpath.attrValue.Disabled) > 0)
                {
                    return QuariTix.RX_mountpath.attrValue.Disabled.ToString();
                }
                else if ((attrValue & (int)QuariTix.RX_mountpath.attrValue.Detached) > 0)
                {
                    return QuariTix.RX_mountpath.attrValue.Detached.ToString();
                }
                else if ((attrValue & (int)QuariTix.RX_mountpath.attrValue.LowSpace) > 0)
                {
                    return QuariTix.RX_mountpath.attrValue.LowSpace.ToString();
                }
                else if ((attrValue & (int)QuariTix.RX_mountpath.attrValue.Full) > 0)
                {
                    return QuariTix.RX_mountpath.attrValue.Full.ToString();
                }  
                return "Online";
            }
        }
        /// <summary>
        /// Raw ctime as a long; P_ctimeDateTime reads and writes the same attribute.
        /// </summary>
        public long P_ctime
        {
            get { return long.Parse(GetAttribute(AttributeKey.ctime.ToString())); }
            set { SetAttribute(AttributeKey.ctime.ToString(), value.ToString()); }
        }
        public DateTime P_ctimeDateTime
        {
            get
            {
                // Parsed as a double, so fractional text is accepted; zero or negative means no
                // time and maps to DateTime.MinValue, otherwise the inherited Parse converts the
                // number.
                double ctimeValue = double.Parse(GetAttribute(AttributeKey.ctime.ToString()));
                if (ctimeValue <= 0.0)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return Parse(ctimeValue);
                }
            }
            set
            {
                // DateTime.MinValue is stored as 0, which the getter turns back into MinValue, so
                // the empty value round-trips; any other value is stored as the result of
                // ToUnixTimeStampMS.
                long unixtime = 0;
                if (value != DateTime.MinValue)
                {
                    unixtime = ToUnixTimeStampMS(value);
                }
                SetAttribute(AttributeKey.ctime.ToString(), unixtime.ToString());
            }
        }        
        public string P_notes
        {
            get { return GetAttribute(AttributeKey.notes.ToString()); }
            set { SetAttribute(AttributeKey.notes.ToString(), FormatXml(value.ToString())); }
        }
        /// <summary>
        /// Reads and writes the same dataserver_id attribute as P_dataserver_id.
        /// </summary>
        public string P_dataserverString
        {
            get { return GetAttribute(AttributeKey.dataserver_id.ToString()); }
            set { SetAttribute(AttributeKey.dataserver_id.ToString(), value.ToString()); }
        }
        public string P_connectionString
        {
            get
            {
                // Exact match on the code: 1 gives DirectAttached, 2 gives NetworkShared, and
                // anything else, such as 0 or 3, gives Unknown. P_connection is parsed again for
                // each comparison.
                if (P_connection==1)
                    return QuariTix.RX_mountpath.connectionValue.DirectAttached.ToString();
                else if (P_connection==2)
                    return QuariTix.RX_mountpath.connectionValue.NetworkShared.ToString();
                else
                    return "Unknown";
            }
        }
        public string P_mountpathpool_name
        {
            get { return GetAttribute(AttributeKey.mountpathpool_name.ToString()); }
            // Stores the value as given, with neither FormatXml nor ToString applied.
            set { SetAttribute(AttributeKey.mountpathpool_name.ToString(), value); }
        }

        public override string ToString()
        {
            // Prefixes the pool name when it is present: pool Primary with label Disk1 gives
            // Primary - Disk1, while a null or empty pool name gives just Disk1.
            return (String.IsNullOrEmpty(P_mountpathpool_name) ? "" : P_mountpathpool_name + " - ") + P_label;
        }
    }

    /// <summary>
    /// A named group of mount paths; pooltype and selection hold codes, and attr holds attrValue
    /// bit flags.
    /// </summary>
    [Serializable]
    public class RX_mountpathpool : RX_base
    {
        #region Constructor
        public RX_mountpathpool(string xml)
            : base(RX_mountpathpool.NodeName)
        {
            this.FromXml(xml, System.Enum.GetNames(typeof(RX_mountpathpool.AttributeKey)));
        }
        public RX_mountpathpool(XPathNavigator nv)
            : base(RX_mountpathpool.NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(System.Enum.GetNames(typeof(RX_mountpathpool.AttributeKey)), nv);
            }
        }
        public RX_mountpathpool()
            : base(RX_mountpathpool.NodeName)
        {
        }
        #endregion

        /// <summary>
        /// Shows the raw name attribute, the same text that P_name returns.
        /// </summary>
        public override string ToString()
        {
            return GetAttribute(AttributeKey.name.ToString());
        }

        public static String NodeName
        {
            get { return "mountpathpool"; }
        }

        /// <summary>
        /// Returns null, not an empty list, when the document has no mountpathpool element, so
        /// callers must check for null. XPath name tests match the whole element name, so mountpath
        /// elements in the same document are not picked up here.
        /// </summary>
        public static List<RX_mountpathpool> fromXml2List(string xml)
        {
            List<RX_mountpathpool> x = null;

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xml);
            XPathNavigator nv = xmldoc.CreateNavigator();
            string path = "//" + RX_mountpathpool.NodeName;
            XPathNodeIterator nodes = nv.Select(path);
            if (nodes.Count > 0)
            {
                x = new List<RX_mountpathpool>();
                while (nodes.MoveNext())
                {
                    x.Add(new RX_mountpathpool(nodes.Current));
                }
            }
            return x;
        }

        public enum AttributeKey
        {
            id, community_id, name, pooltype, selection, attr, ctime, notes
        };
        public enum attrValue
        {
            Disabled = 0x01, MarkForDelete = 0x02, Detached = 0x04,
            Offline = 0x08, NotExist = 0x10
        };
        public enum pooltypeValue
        {
            /// <summary>
            /// Plain codes rather than independent bits: Reserved is 3, and P_pooltypeString
            /// matches it by equality, not as Primary plus Secondary.
            /// </summary>
            Primary = 0x01, Secondary = 0x02, Reserved = 0x03
        };
        public enum selectionValue
        {
            /// <summary>
            /// Each value is a single bit, but P_selectionString compares for equality, so a
            /// combined value is not decoded.
            /// </summary>
            Random = 0x01, SpecifiedOrder = 0x02, LowestCapacity = 0x04, HighestCapacity = 0x08
        };

        // P_ : property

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
            // The name passes through FormatXml before it is stored.
            set { SetAttribute(AttributeKey.name.ToString(), FormatXml(value.ToString())); }
        }
        public int P_pooltype
        {
            get { return int.Parse(GetAttribute(AttributeKey.pooltype.ToString())); }
            set { SetAttribute(AttributeKey.pooltype.ToString(), value.ToString()); }
        }
        public int P_selection
        {
            get { return int.Parse(GetAttribute(AttributeKey.selection.ToString())); }
            set { SetAttribute(AttributeKey.selection.ToString(), value.ToString()); }
        }
        public int P_attr
        {
            get { return int.Parse(GetAttribute(AttributeKey.attr.ToString())); }
            set { SetAttribute(AttributeKey.attr.ToString(), value.ToString()); }
        }
        public string P_attrString
        {
            get
            {
                // Same precedence as the mount path version (Offline, MarkForDelete, Disabled,
                // Detached), but the fallback is Enabled. For example 0x0C gives Offline, and
                // NotExist alone (0x10) gives Enabled.
                int attrValue = P_attr;
                if ((attrValue & (int)QuariTix.RX_mountpathpool.attrValue.Offline) > 0)
                {
                    return QuariTix.RX_mountpathpool.attrValue.Offline.ToString();
                }
                else if ((attrValue & (int)QuariTix.RX_mountpathpool.attrValue.MarkForDelete) > 0)
                {
                    return QuariTix.RX_mountpathpool.attrValue.MarkForDelete.ToString();
                }
                else if ((attrValue & (int)QuariTix.RX_mountpathpool.attrValue.Disabled) > 0)
                {
                    return QuariTix.RX_mountpathpool.attrValue.Disabled.ToString();
                }
                else if ((attrValue & (int)QuariTix.RX_mountpathpool.attrValue.Detached) > 0)
                {
                    return QuariTix.RX_mountpathpool.attrValue.Detached.ToString();
                }
                return "Enabled";
            }
        }
        /// <summary>
        /// Unlike RX_mountpath, the pool exposes ctime only as a DateTime; values at or below zero
        /// read as DateTime.MinValue.
        /// </summary>
        public DateTime P_ctime
        {
            get
            {
                double ctimeValue = double.Parse(GetAttribute(AttributeKey.ctime.ToString()));
                if (ctimeValue <= 0.0)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return Parse(ctimeValue);
                }
            }
            set
            {
                // MinValue is written as 0 so that it reads back as MinValue; any other date is
                // stored as the result of ToUnixTimeStampMS.
                long unixtime=0;
                if (value != DateTime.MinValue)
                {
                    unixtime = ToUnixTimeStampMS(value);
                }
                SetAttribute(AttributeKey.ctime.ToString(), unixtime.ToString());
            }
        }        
        public string P_notes
        {
            get { return GetAttribute(AttributeKey.notes.ToString()); }
            set { SetAttribute(AttributeKey.notes.ToString(), FormatXml(value.ToString())); }
        }
        public string P_pooltypeString
        {
            get
            {
                // Codes 1, 2 and 3 map to Primary, Secondary and Reserved; any other code,
                // including 0, gives Unknown.
                if (P_pooltype == 1)
                    return QuariTix.RX_mountpathpool.pooltypeValue.Primary.ToString();
                else if (P_pooltype == 2)
                    return QuariTix.RX_mountpathpool.pooltypeValue.Secondary.ToString();
                else if (P_pooltype == 3)
                    return QuariTix.RX_mountpathpool.pooltypeValue.Reserved.ToString();
                else
                    return "Unknown";
            }
        }
        public string P_selectionString
        {
            get
            {
                // Only the exact codes 1, 2, 4 and 8 are named; a combined value such as 0x05
                // gives Unknown.
                if (P_selection==1)
                    return QuariTix.RX_mountpathpool.selectionValue.Random.ToString();
                else if (P_selection==0x08)
                    return QuariTix.RX_mountpathpool.selectionValue.HighestCapacity.ToString();
                else if (P_selection==0x04)
                    return QuariTix.RX_mountpathpool.selectionValue.LowestCapacity.ToString();
                else if (P_selection==0x02)
                    return QuariTix.RX_mountpathpool.selectionValue.SpecifiedOrder.ToString();
                else
                    return "Unknown";
            }
        }
    }

    /// <summary>
    /// Read-only record built only from an XPathNavigator; it has no P_ properties, so its mount
    /// path, pool, agent and dataset ids and names and its sizeinbytes are read through
    /// GetAttribute with the AttributeKey names.
    /// </summary>
    public class RX_mountpath_content : RX_base
    {
        #region Constructor
        public RX_mountpath_content(XPathNavigator nv)
            : base(RX_mountpath_content.NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(System.Enum.GetNames(typeof(RX_mountpath_content.AttributeKey)), nv);
            }
        }
        #endregion

        public static String NodeName
        {
            get { return "mountpath_content"; }
        }

        /// <summary>
        /// Returns null when no mountpath_content element exists.
        /// </summary>
        public static List<RX_mountpath_content> fromXml2List(string xml)
        {
            List<RX_mountpath_content> x = null;

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xml);
            XPathNavigator nv = xmldoc.CreateNavigator();
            string path = "//" + RX_mountpath_content.NodeName;
            XPathNodeIterator nodes = nv.Select(path);
            if (nodes.Count > 0)
            {
                x = new List<RX_mountpath_content>();
                while (nodes.MoveNext())
                {
                    x.Add(new RX_mountpath_content(nodes.Current));
                }
            }
            return x;
        }

        public enum AttributeKey
        {
            mountpath_id, mountpathpool_id, dataagent_id, dataagent_name, agent_id, agent_name, dataset_id, dataset_name, sizeinbytes
        };

    }

    /// <summary>
    /// Holds capacity, freespace and usedspace figures with a ctime for one mountpath_id.
    /// </summary>
    public class RX_mountpath_usage : RX_base
    {
        #region Constructor
        public RX_mountpath_usage(XPathNavigator nv)
            : base(RX_mountpath_usage.NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(System.Enum.GetNames(typeof(RX_mountpath_usage.AttributeKey)), nv);
            }
        }
        public RX_mountpath_usage()
            : base(RX_mountpath_usage.NodeName)
        {
        }
        #endregion

        public static String NodeName
        {
            get { return "mountpath_usage"; }
        }

        public static List<RX_mountpath_usage> fromXml2List(string xml)
        {
            List<RX_mountpath_usage> x = null;

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xml);
            XPathNavigator nv = xmldoc.CreateNavigator();

            // The expression is compiled so that a sort can be attached. AddSort orders matches by
            // their ctime attribute as numbers in ascending order, so 900 comes before 1000, where
            // a text sort would put 1000 first. The result is null when nothing matches.
            XPathExpression path = nv.Compile("//" + RX_mountpath_usage.NodeName);
            path.AddSort("@" + RX_mountpath_usage.AttributeKey.ctime.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Number);

            XPathNodeIterator nodes = nv.Select(path);
            if (nodes.Count > 0)
            {
                x = new List<RX_mountpath_usage>();
                while (nodes.MoveNext())
                {
                    x.Add(new RX_mountpath_usage(nodes.Current));
                }
            }
            return x;
        }

        public enum AttributeKey
        {
            id, mountpath_id, capacity, freespace, usedspace, ctime
        };
        // P_ : property

        public string P_mountpath_id
        {
            get { return GetAttribute(AttributeKey.mountpath_id.ToString()); }
            set { SetAttribute(AttributeKey.mountpath_id.ToString(), value.ToString()); }
        }
        public long P_capacity
        {
            get { return long.Parse(GetAttribute(AttributeKey.capacity.ToString())); }
            set { SetAttribute(AttributeKey.capacity.ToString(), value.ToString()); }
        }
        public string P_capacityString
        {
            get { return FormatBytes(P_capacity); }
        }
        public long P_freespace
        {
            get { return long.Parse(GetAttribute(AttributeKey.freespace.ToString())); }
            set { SetAttribute(AttributeKey.freespace.ToString(), value.ToString()); }
        }
        public long P_usedspace
        {
            get { return long.Parse(GetAttribute(AttributeKey.usedspace.ToString())); }
            set { SetAttribute(AttributeKey.usedspace.ToString(), value.ToString()); }
        }
        public string P_usedspaceString
        {
            get { return FormatBytes(P_usedspace); }
        }
        public string P_freespaceString
        {
            get { return FormatBytes(P_freespace); }
        }
        public long P_ctime
        {
            get { return long.Parse(GetAttribute(AttributeKey.ctime.ToString())); }
            // Writes under the key text ctime taken from RX_mountpath.AttributeKey, which is the
            // same string as this class's own ctime key.
            set { SetAttribute(RX_mountpath.AttributeKey.ctime.ToString(), value.ToString()); }
        }
        public DateTime P_ctimeDateTime
        {
            get
            {
                // Shares the ctime attribute with P_ctime; values at or below zero read as
                // DateTime.MinValue.
                double ctimeValue = double.Parse(GetAttribute(AttributeKey.ctime.ToString()));
                if (ctimeValue <= 0.0)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return Parse(ctimeValue);
                }
            }
            set
            {
                // MinValue is written as 0 so that it reads back as MinValue.
                long unixtime = 0;
                if (value != DateTime.MinValue)
                {
                    unixtime = ToUnixTimeStampMS(value);
                }
                SetAttribute(RX_mountpath_usage.AttributeKey.ctime.ToString(), unixtime.ToString());
            }
        }        
    }
}
