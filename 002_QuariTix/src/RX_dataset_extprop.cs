/*
 * Represents one dataset_extprop element: an id, a dataset_id, an extprop_type and an
 * extprop_value per row, with extprop_typeValue naming the numeric types. Instances come from an
 * XML string, a navigator or nothing. fromXml2List collects every dataset_extprop element in a
 * document into a list, and Equals treats two entries as the same when their id attributes match.
 * Numeric attributes are stored as text and parsed on each read.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using RSConstants;
using System.Collections.Generic;

namespace QuariTix
{
    [Serializable()]
    public class RX_dataset_extprop : RX_base
    {
        /// <summary>
        /// Values 1 through 8192 each double the one before, so each occupies its own bit.
        /// ModifiedBefore is 8193, which is 8192 plus 1, so its bits are those of RestoreACL and
        /// ExcludeExplicit together.
        /// </summary>
        public enum extprop_typeValue
        {
            ExcludeExplicit = 1,
            IncludeHidden = 2,
            ExcludeContains = 4,
            ExcludeContainsCaseSensitive = 8,
            IncludeFilter = 16,
            ExcludeFilter = 32,
            ExcludeFileNameContains = 64,
            ExcludeFileNameContainsCaseSensitive = 128,
            ExcludeFolderNameContains = 256,
            ExcludeFolderNameContainsCaseSensitive = 512,
            IncludeSymlink = 1024,
            ModifiedNewerThan = 2048,
            BackupACL = 4096,
            RestoreACL = 8192,
            ModifiedBefore = 8193
        };

        #region Static
        /// <summary>
        /// Enums for the nodes attributes
        ///</summary>
        public enum AttributeKey { id, dataset_id, extprop_type, extprop_value }
        ;
        // identify the xml string root
        public static string NodeName
        {
            get { return "dataset_extprop"; }
        }

        #endregion

        #region Constructors

        public RX_dataset_extprop()
            : base(RX_dataset_extprop.NodeName)
        {
        }

        public RX_dataset_extprop(string xml)
            : base(RX_dataset_extprop.NodeName)
        {
            FromXml(xml, typeof(RX_dataset_extprop.AttributeKey).GetEnumNames());
        }

        public RX_dataset_extprop(XPathNavigator nv)
            : base(RX_dataset_extprop.NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(typeof(RX_dataset_extprop.AttributeKey).GetEnumNames(), nv);
            }
        }
        #endregion
        /// <summary>
        /// Compares the id attribute text only. An argument of another type throws
        /// InvalidCastException at the cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            RX_dataset_extprop objToCompare = (RX_dataset_extprop)obj;
            return GetAttribute(AttributeKey.id.ToString()).Equals(objToCompare.GetAttribute(AttributeKey.id.ToString()));
        }
        /// <summary>
        /// Yields null rather than an empty list when no element matches. With the resolver
        /// cleared, LoadXml doesn't fetch external DTDs or entities, and malformed text makes it
        /// throw XmlException.
        /// </summary>
        public static List<RX_dataset_extprop> fromXml2List(string xml)
        {
            List<RX_dataset_extprop> res = null;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            XPathNavigator navigator = doc.CreateNavigator();
            string x = "//" + RX_dataset_extprop.NodeName;
            XPathNodeIterator iter = navigator.Select(x);
            if (iter.Count > 0)
            {
                res = new List<RX_dataset_extprop>();
                while (iter.MoveNext())
                {
                    res.Add(new RX_dataset_extprop(iter.Current));
                }
            }
            return res;
        }
        #region Properties


        #region Accessor properties
        /// <summary>
        /// Property for attribute id
        ///</summary>
        public int P_id
        {
            // Int32.Parse throws FormatException when the stored id isn't an integer, for example
            // 12a.
            get { return System.Int32.Parse(GetAttribute(RX_dataset_extprop.AttributeKey.id.ToString())); }
            set { SetAttribute(RX_dataset_extprop.AttributeKey.id.ToString(), value.ToString()); }
        }
        /// <summary>
        /// Property for attribute dataset_id
        ///</summary>
        public string P_dataset_id
        {
            get { return GetAttribute(RX_dataset_extprop.AttributeKey.dataset_id.ToString()); }
            set { SetAttribute(RX_dataset_extprop.AttributeKey.dataset_id.ToString(), value.ToString()); }
        }
        /// <summary>
        /// Property for attribute extprop_value
        ///</summary>
        public string P_extprop_value
        {
            get { return GetAttribute(RX_dataset_extprop.AttributeKey.extprop_value.ToString()); }
            // Unlike the other setters, this one passes the text through FormatXml before storing
            // it; the getter applies no matching step of its own.
            set { SetAttribute(RX_dataset_extprop.AttributeKey.extprop_value.ToString(), FormatXml(value.ToString())); }
        }

        /// <summary>
        /// Property for attribute extprop_type
        ///</summary>
        public int P_extprop_type
        {
            // Returns the raw int, so comparing it with extprop_typeValue needs a cast: for
            // example, 16 equals (int)IncludeFilter.
            get { return System.Int32.Parse(GetAttribute(RX_dataset_extprop.AttributeKey.extprop_type.ToString())); }
            set { SetAttribute(RX_dataset_extprop.AttributeKey.extprop_type.ToString(), value.ToString()); }
        }

        #endregion

        #endregion
    }
}
