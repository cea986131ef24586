namespace QuariTix
{
    /// <summary>
    /// Enum class for attributes of console_report_public_cloud_storage_get
    ///</summary>
    public class RX_console_report_public_cloud_storage_get : RX_base
    {
        /// <summary>
        /// Constructor for console_report_public_cloud_storage_get
        ///</summary>
        public RX_console_report_public_cloud_storage_get(System.Xml.XPath.XPathNavigator nv)
            : base(RX_console_report_public_cloud_storage_get.NodeName)
        {
            // Attributes are read only when the node has any, so a bare element leaves every key
            // unset.
            if (nv.HasAttributes)
            {
                // Only attribute names listed in AttributeKey are parsed, so a new attribute must
                // be added to the enum before it can be read.
                ParseAttributes(typeof(AttributeKey).GetEnumNames(), nv);
            }
        }

        /// <summary>
        /// Constructor for console_report_public_cloud_storage_get
        ///</summary>
        public RX_console_report_public_cloud_storage_get(string xml)
            : base(RX_console_report_public_cloud_storage_get.NodeName)
        {
            // The same enum names decide which attributes are taken from the XML string.
            FromXml(xml, typeof(AttributeKey).GetEnumNames());
        }

        /// <summary>
        /// Constructor for console_report_public_cloud_storage_get
        ///</summary>
        public RX_console_report_public_cloud_storage_get()
            : base(RX_console_report_public_cloud_storage_get.NodeName) { }

        /// <summary>Enums for the nodes attributes</summary>
        public enum AttributeKey { id = 0, cloud_storage, community_id, includechildcommunity, outputformat, deliverymethod, reportname, user_id, username, email, cdate, ctime, notes, errorcode_id, message };

        /// <summary>The node's name in the xml</summary>
        public static string NodeName
        {
            // This name is the element name used when the wrapper is built and looked up.
            get { return "console_report_public_cloud_storage_get"; }
        }

        /// <summary>
        /// Property for attribute id
        ///</summary>
        public string P_id
        {
            // Setting null throws NullReferenceException because of value.ToString().
            get { return GetAttribute(AttributeKey.id.ToString()); }
            set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Property for attribute community_id
        ///</summary>
        public string P_community_id
        {
            get { return GetAttribute(AttributeKey.community_id.ToString()); }
            set { SetAttribute(AttributeKey.community_id.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Property for attribute cloud_storage
        ///</summary>
        public int P_cloud_storage
        {
            // Int32.Parse throws FormatException when the stored text is not a whole number.
            get { return System.Int32.Parse(GetAttribute(AttributeKey.cloud_storage.ToString())); }
            set { SetAttribute(AttributeKey.cloud_storage.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Each non-zero member is a distinct power of two, from 8 up to 64, and All is 0.
        /// </summary>
        public enum cloud_storageValue
        {
            All = 0,
            AmazonS3 = 8,
            WindowsAzure = 16,
            AliYun = 32,
            HuaWeiCloud = 64
        };

        /// <summary>
        /// Property for attribute outputformat
        ///</summary>
        public int P_outputformat
        {
            // Int32.Parse throws FormatException if the attribute text is not an integer.
            get { return System.Int32.Parse(GetAttribute(AttributeKey.outputformat.ToString())); }
            set { SetAttribute(AttributeKey.outputformat.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Property for attribute deliverymethod
        ///</summary>
        public int P_deliverymethod
        {
            // Int32.Parse throws FormatException if the attribute text is not an integer.
            get { return System.Int32.Parse(GetAttribute(AttributeKey.deliverymethod.ToString())); }
            set { SetAttribute(AttributeKey.deliverymethod.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Property for attribute reportname
        ///</summary>
        public string P_reportname
        {
            // Setting null throws NullReferenceException because of value.ToString().
            get { return GetAttribute(AttributeKey.reportname.ToString()); }
            set { SetAttribute(AttributeKey.reportname.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Property for attribute user_id
        ///</summary>
        public string P_user_id
        {
            get { return GetAttribute(AttributeKey.user_id.ToString()); }
            set { SetAttribute(AttributeKey.user_id.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Property for attribute notes
        ///</summary>
        public string P_notes
        {
            get { return GetAttribute(AttributeKey.notes.ToString()); }
            set { SetAttribute(AttributeKey.notes.ToString(), value.ToString()); }
        }
    }
}
