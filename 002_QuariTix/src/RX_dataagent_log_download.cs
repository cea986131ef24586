using System;
using System.Xml.XPath;

namespace QuariTix
{
    /// <summary>
    /// Enum class for attributes of dataagent_log_download
    ///</summary>
    public class RX_dataagent_log_download : RX_base
    {
        #region Static
        /// <summary>
        /// Enums for the nodes attributes
        ///</summary>
        public enum AttributeKey { dataagent_id, logname };

        // identify the xml string root
        public static string NodeName
        {
            get { return "dataagent_log_download"; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for dataagent_log_download
        ///</summary>
        public RX_dataagent_log_download(XPathNavigator nv) : base(RX_dataagent_log_download.NodeName)
        {
            // Attributes are parsed only when present, so a bare element leaves every key unset.
            if (nv.HasAttributes)
            {
                ParseAttributes(typeof(RX_dataagent_log_download.AttributeKey).GetEnumNames(), nv);
            }
        }

        public RX_dataagent_log_download(String xml) : base(RX_dataagent_log_download.NodeName)
        {
            // Only dataagent_id and logname are read from the string.
            FromXml(xml, typeof(RX_dataagent_log_download.AttributeKey).GetEnumNames());
        }

        public RX_dataagent_log_download() : base(RX_dataagent_log_download.NodeName)
        {
        }

        #endregion

    }
}
