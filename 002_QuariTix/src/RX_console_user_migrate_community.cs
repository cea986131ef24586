namespace QuariTix
{
    /// <summary>
    /// Enum class for attributes of console_user_migrate_community
    ///</summary>
    public class RX_console_user_migrate_community : RX_base
    {
        /// <summary>
        /// Constructor for console_user_migrate_community
        ///</summary>
        public RX_console_user_migrate_community(System.Xml.XPath.XPathNavigator nv)
            : base(RX_console_user_migrate_community.NodeName)
        {
            // Attributes are parsed only when present, so a bare element leaves every key unset.
            if (nv.HasAttributes)
            {
                ParseAttributes(typeof(AttributeKey).GetEnumNames(), nv);
            }
        }

        /// <summary>
        /// Constructor for console_user_migrate_community
        ///</summary>
        public RX_console_user_migrate_community(string xml)
            : base(RX_console_user_migrate_community.NodeName)
        {
            // Only new_community_id, user_id, eventcode_id and message are read.
            FromXml(xml, typeof(AttributeKey).GetEnumNames());
        }

        /// <summary>
        /// Constructor for console_user_migrate_community
        ///</summary>
        public RX_console_user_migrate_community()
            : base(RX_console_user_migrate_community.NodeName) { }

        /// <summary>Enums for the nodes attributes</summary>
        public enum AttributeKey { new_community_id = 0, user_id, eventcode_id, message };

        /// <summary>The node's name in the xml</summary>
        public static string NodeName
        {
            // This must match the element name in the console's XML.
            get { return "console_user_migrate_community"; }
        }
    }
}
