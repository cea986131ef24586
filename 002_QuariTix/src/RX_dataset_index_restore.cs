/*
 * Describes one dataset_index_restore element: a dataset_id with a startindex and a count, where
 * the two numbers are stored as text and parsed on each read. Instances come from nothing, an XML
 * string or a navigator. Equals treats two as equal when their dataset_id matches, so different
 * ranges of one dataset compare equal.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    /// <summary>
    /// Enum class for attributes of dataset_index_restore
    ///</summary>
    [Serializable()]
    public class RX_dataset_index_restore : RX_base
    {
        #region Static
        /// <summary>
        /// Enums for the nodes attributes
        ///</summary>
        public enum AttributeKey { dataset_id, startindex, count };
        // identify the xml string root
        public static string NodeName
        {
            get { return "dataset_index_restore"; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for dataset_index_restore
        ///</summary>
        public RX_dataset_index_restore():base(RX_dataset_index_restore.NodeName)
        {

        }

        public RX_dataset_index_restore(String xml): base(RX_dataset_index_restore.NodeName)
        {
            FromXml(xml, typeof(RX_dataset_index_restore.AttributeKey).GetEnumNames());
        }

        /// <summary>
        /// Constructor for dataset_index_restore
        ///</summary>
        public RX_dataset_index_restore(XPathNavigator nv): base(RX_dataset_index_restore.NodeName)
        {
            // Skips parsing for an element with no attributes, leaving the instance empty.
            if (nv.HasAttributes)
            {
                ParseAttributes(typeof(RX_dataset_index_restore.AttributeKey).GetEnumNames(), nv);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Only dataset_id takes part: on dataset 7, startindex 0 and startindex 100 still compare
        /// equal. obj must be this type, or the cast throws InvalidCastException.
        /// </summary>
        public override bool Equals(object obj)
        {
            RX_dataset_index_restore objToCompare = (RX_dataset_index_restore)obj;
            return GetAttribute(AttributeKey.dataset_id.ToString()).Equals(objToCompare.GetAttribute(AttributeKey.dataset_id.ToString()));
        }

        #region Accessor properties
        /// <summary>
        /// Property for attribute dataset_id
        ///</summary>
        public string P_dataset_id
        {
            get { return GetAttribute(RX_dataset_index_restore.AttributeKey.dataset_id.ToString()); }
            set { SetAttribute(RX_dataset_index_restore.AttributeKey.dataset_id.ToString(), value.ToString()); }
        }
        
        /// <summary>
        /// Property for attribute startindex
        ///</summary>
        public int P_startindex
        {
            // Throws FormatException when the stored text isn't an integer, and OverflowException
            // when it lies outside the Int32 range, for example 3000000000.
            get { return System.Int32.Parse(GetAttribute(RX_dataset_index_restore.AttributeKey.startindex.ToString())); }
            set { SetAttribute(RX_dataset_index_restore.AttributeKey.startindex.ToString(), value.ToString()); }
        }
        
        /// <summary>
        /// Property for attribute count
        ///</summary>
        public int P_count
        {
            get { return System.Int32.Parse(GetAttribute(RX_dataset_index_restore.AttributeKey.count.ToString())); }
            // Stores the count as decimal text, so 250 becomes "250" and reads back through
            // Int32.Parse as 250.
            set { SetAttribute(RX_dataset_index_restore.AttributeKey.count.ToString(), value.ToString()); }
        }
        
        #endregion
        #endregion
    }
}
