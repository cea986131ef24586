namespace QuariTix
{
    /// <summary>
    /// Enum class for attributes of console_users_license_usage_get
    ///</summary>
    public class RX_console_users_license_usage_get : RX_base
    {
        /// <summary>
        /// Constructor for console_users_license_usage_get
        ///</summary>
        public RX_console_users_license_usage_get(System.Xml.XPath.XPathNavigator nv) : base(RX_console_users_license_usage_get.NodeName)
        {
            // Attributes are parsed only when present, so a bare element leaves every key unset.
            if (nv.HasAttributes)
            {
                ParseAttributes(typeof(AttributeKey).GetEnumNames(), nv);
            }
        }

        /// <summary>
        /// Constructor for console_users_license_usage_get
        ///</summary>
        public RX_console_users_license_usage_get(string xml): base(RX_console_users_license_usage_get.NodeName)
        {
            // Only attribute names listed in AttributeKey are read from the XML string.
            FromXml(xml, typeof(AttributeKey).GetEnumNames());
        }

        /// <summary>
        /// Constructor for console_users_license_usage_get
        ///</summary>
        public RX_console_users_license_usage_get() : base(RX_console_users_license_usage_get.NodeName) { }

        /// <summary>Enums for the nodes attributes</summary>
        public enum AttributeKey { community_id, dataagent_id, role_id, user_id, deleted, eventcode_id, message };

        /// <summary>The node's name in the xml</summary>
        public static string NodeName { get { return "console_users_license_usage_get"; } }
    }
}
