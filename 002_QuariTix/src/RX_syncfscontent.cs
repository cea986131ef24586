/*
 * Wraps one syncfscontent XML element as an object whose fields are kept as string attributes by
 * RX_base and reached through typed properties. An instance is built from a navigator positioned
 * on the element, from an XML string, or empty, and fromXml2List loads a whole document and builds
 * one instance per matching element. Integer and date getters parse the stored text on every read,
 * so text that is not a number makes them throw instead of returning a default. Dates are kept as
 * a number, and zero stands for DateTime.MinValue in both directions.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using BelriVan;

namespace QuariTix
{
    [Serializable]
    public class RX_syncfscontent : RX_base
    {
        #region Attributes

        /// <summary>
        /// The member names are used verbatim as XML attribute names, both in ParseAttributes and
        /// through ToString in each property, so renaming a member changes which attribute is read
        /// and written.
        /// </summary>
        public enum AttributeKey
        {
            id,
            dataset_id,
            syncrepository_id,
            syncrepository_content_id,
            syncpath,
            syncmode,
            attr,
            ctime,
            lastsynctime,
        }

        /// <summary>
        /// Bit flags for P_attr; several can be set at once, and P_attrString shows just one of
        /// them.
        /// </summary>
        public enum attrValue
        {
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16,
            Obsoleted = 32
        }

        /// <summary>
        /// Sync is SyncUp|SyncDown and ManualSync is ManualSyncUp|ManualSyncDown; P_syncmodeString
        /// tests only the two low bits.
        /// </summary>
        public enum syncmodeValue
        {
            SyncDisabled = 0,
            SyncUp = 1,
            SyncDown = 2,
            Sync = 3,
            ManualSyncUp = 4,
            ManualSyncDown = 8,
            ManualSync = 12
        }


        #endregion

        #region Constructor

        public RX_syncfscontent(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            // An element without attributes leaves nothing parsed, and the object stays bound to
            // the node name alone.
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

		public RX_syncfscontent(string xml)
			: base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_syncfscontent()
            : base(NodeName)
        {
        }

        #endregion

        #region Static Members

        public static string NodeName
        {
            get
            {
                return "syncfscontent";
            }
        }


        public static List<RX_syncfscontent> fromXml2List(string xml)
        {
            // Stays null when nothing matches, so callers get null rather than an empty list.
            List<RX_syncfscontent> list = null;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities named in the
            // text; malformed text makes LoadXml throw XmlException.
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            // The descendant axis matches syncfscontent elements at any depth, and with no sort
            // added they come back in document order.
            string query = "//" + NodeName;

            System.Xml.XPath.XPathNodeIterator nit = nv.Select(query);
            if (nit.Count > 0)
            {
                list = new List<RX_syncfscontent>();
                while (nit.MoveNext())
                {
                    list.Add(new RX_syncfscontent(nit.Current));
                }
            }
            return list;
        }
        #endregion


        #region Properties

        public string P_id
        {
            get
            {
                return GetAttribute(AttributeKey.id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.id.ToString(), value.ToString());
            }
        }

        public string P_dataset_id
        {
            get
            {
                return GetAttribute(AttributeKey.dataset_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.dataset_id.ToString(), value.ToString());
            }
        }


        public string P_syncrepository_id
        {
            get
            {
                return GetAttribute(AttributeKey.syncrepository_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.syncrepository_id.ToString(), value.ToString());
            }
        }

        public string P_syncrepository_content_id
        {
            get
            {
                return GetAttribute(AttributeKey.syncrepository_content_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.syncrepository_content_id.ToString(), value.ToString());
            }
        }

        public string P_syncpath
        {
            get
            {
                return GetAttribute(AttributeKey.syncpath.ToString());
            }
            set
            {
                // Unlike the id setters, the path goes through FormatXml before it is stored.
                SetAttribute(AttributeKey.syncpath.ToString(), FormatXml(value.ToString()));
            }
        }

        public int P_syncmode
        {
            get
            {
                // int.Parse throws FormatException if the attribute text is not a whole number.
                return int.Parse(GetAttribute(AttributeKey.syncmode.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.syncmode.ToString(), value.ToString());
            }
        }

        public string P_syncmodeString
        {
            get
            {
                // Example: 3 and 7 give "Bi Directional" because both low bits are set, 5 gives
                // "Upload Only", 2 gives "Download Only", and 4, 8 or 12 have neither low bit and
                // give "Disabled".
                int i = P_syncmode;

                if ((i & (int)syncmodeValue.Sync) == (int)syncmodeValue.Sync)
                {
                    return "Bi Directional";
                }
                else if ((i & (int)syncmodeValue.SyncUp) > 0)
                {
                    return "Upload Only";
                }
                else if ((i & (int)syncmodeValue.SyncDown) > 0)
                {
                    return "Download Only";
                }
                return "Disabled";
            }
        }



        public int P_attr
        {
            get
            {
                return int.Parse(GetAttribute(AttributeKey.attr.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.attr.ToString(), value.ToString());
            }
        }



        public string P_attrString
        {
            get
            {
                // Flags are checked in a fixed priority: Offline, then MarkForDelete, Disabled,
                // Detached. Example: 9 (Disabled|Offline) gives "Offline", while 0, 16 or 32 give
                // "Enabled" because NotExist and Obsoleted are not tested here.
                int i = P_attr;

                if ((i & (int)attrValue.Offline) > 0)
                {
                    return attrValue.Offline.ToString();
                }
                else if ((i & (int)attrValue.MarkForDelete) > 0)
                {
                    return attrValue.MarkForDelete.ToString();
                }
                else if ((i & (int)attrValue.Disabled) > 0)
                {
                    return attrValue.Disabled.ToString();
                }
                else if ((i & (int)attrValue.Detached) > 0)
                {
                    return attrValue.Detached.ToString();
                }

                return "Enabled";
            }
        }


        public DateTime P_ctime
        {
            get
            {
                // double.Parse follows the current culture; zero or a negative value maps to
                // DateTime.MinValue and is not passed to Parse.
                double d = double.Parse(GetAttribute(AttributeKey.ctime.ToString()));
                if (d <= 0)
                    return DateTime.MinValue;

                return Parse(d);
            }
            set
            {
                long l = 0;
                // DateTime.MinValue is written as 0, which the getter reads back as MinValue, so
                // that value survives a round trip.
                if (value != DateTime.MinValue)
                {
                    l = ToUnixTimeStampMS(value);
                }

                SetAttribute(AttributeKey.ctime.ToString(), l.ToString());
            }
        }

        public DateTime P_lastsynctime
        {
            get
            {
                // Same encoding as P_ctime: zero or less reads as DateTime.MinValue.
                double d = double.Parse(GetAttribute(AttributeKey.lastsynctime.ToString()));
                if (d <= 0)
                    return DateTime.MinValue;

                return Parse(d);
            }
            set
            {
                long l = 0;
                if (value != DateTime.MinValue)
                {
                    l = ToUnixTimeStampMS(value);
                }

                SetAttribute(AttributeKey.lastsynctime.ToString(), l.ToString());
            }
        }
        #endregion

    }
}
