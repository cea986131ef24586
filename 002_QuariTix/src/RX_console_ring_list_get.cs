namespace QuariTix
{
    /// <summary>
    /// Enum class for attributes of console_ring_list_get
    ///</summary>
    public class RX_console_ring_list_get : RX_base
    {
        /// <summary>
        /// Constructor for console_ring_list_get
        ///</summary>
        public RX_console_ring_list_get(System.Xml.XPath.XPathNavigator nv)
            : base(RX_console_ring_list_get.NodeName)
        {
            // Attributes are parsed only when present, so a bare element leaves every key unset.
            if (nv.HasAttributes)
            {
                ParseAttributes(typeof(AttributeKey).GetEnumNames(), nv);
            }
        }

        /// <summary>
        /// Constructor for console_ring_list_get
        ///</summary>
        public RX_console_ring_list_get(string xml)
            : base(RX_console_ring_list_get.NodeName)
        {
            // Only ring_id, eventcode_id and message are taken from the XML string.
            FromXml(xml, typeof(AttributeKey).GetEnumNames());
        }

        /// <summary>
        /// Constructor for console_ring_list_get
        ///</summary>
        public RX_console_ring_list_get()
            : base(RX_console_ring_list_get.NodeName) { }

        /// <summary>Enums for the nodes attributes</summary>
        public enum AttributeKey { ring_id, eventcode_id, message };

        /// <summary>The node's name in the xml</summary>
        public static string NodeName
        {
            // This must match the element name in the console's XML.
            get { return "console_ring_list_get"; }
        }
    }
}
