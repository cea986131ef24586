namespace QuariTix
{
    /// <summary>
    /// Enum class for attributes of console_repository_list_get
    ///</summary>
    public class RX_console_repository_list_get : RX_base
    {
        /// <summary>
        /// Constructor for console_repository_list_get
        ///</summary>
        public RX_console_repository_list_get(System.Xml.XPath.XPathNavigator nv)
            : base(RX_console_repository_list_get.NodeName)
        {
            // Attributes are parsed only when present, so an element without attributes gives an
            // empty wrapper.
            if (nv.HasAttributes)
            {
                ParseAttributes(typeof(AttributeKey).GetEnumNames(), nv);
            }
        }

        /// <summary>
        /// Constructor for console_repository_list_get
        ///</summary>
        public RX_console_repository_list_get(string xml)
            : base(RX_console_repository_list_get.NodeName)
        {
            // Only attributes named in AttributeKey are taken from the XML string.
            FromXml(xml, typeof(AttributeKey).GetEnumNames());
        }

        /// <summary>
        /// Constructor for console_repository_list_get
        ///</summary>
        public RX_console_repository_list_get()
            : base(RX_console_repository_list_get.NodeName) { }

        /// <summary>Enums for the nodes attributes</summary>
        public enum AttributeKey { repository_id = 0, community_id, include_childrepository, user_id, repository_type, eventcode_id, message };

        /// <summary>The node's name in the xml</summary>
        public static string NodeName
        {
            // This must match the element name in the console's XML.
            get { return "console_repository_list_get"; }
        }
    }
}
