/*
 * Carries the attributes of one dataserver_install element, seventeen names in all from
 * AttributeKey. They cover identity, pool, host and port, version and operating system details,
 * processor count, credentials and firewall settings. Only id has a typed accessor; the other
 * attributes have no accessor in this class. [Serializable] marks the type for .NET runtime
 * serialization.
 */
using System;
using System.Xml.XPath;
namespace QuariTix
{
    /// <summary>
    /// Enum class for attributes of dataserver_install
    ///</summary>
    [Serializable()]
    public class RX_dataserver_install : RX_base
    {
        #region Static
        /// <summary>
        /// Enums for the nodes attributes
        ///</summary>
        public enum AttributeKey { id, cloud_id, dataserverpool_id, name, hostname, port, version, os_category, os_name, os_version, os_arch, processorcount, username, password, firewall_hostname, firewall_port, firewall_enabled };

        // identify the xml string root
        public static string NodeName
        {
            get { return "dataserver_install"; }
        }

        #endregion

        #region Constructors

        public RX_dataserver_install(XPathNavigator nv): base(RX_dataserver_install.NodeName)
        {
            // Parsing is skipped for an element without attributes, leaving the instance empty
            // apart from its name.
            if (nv.HasAttributes)
            {
                ParseAttributes(typeof(RX_dataserver_install.AttributeKey).GetEnumNames(), nv);
            }
        }

        public RX_dataserver_install(String xml): base(RX_dataserver_install.NodeName)
        {
            FromXml(xml, typeof(RX_dataserver_install.AttributeKey).GetEnumNames());
        }

        public RX_dataserver_install(): base(RX_dataserver_install.NodeName)
        {
        }

        #endregion

        #region Properties

        #region Accessor properties
        /// <summary>
        /// Property for attribute id
        ///</summary>
        public string P_id
        {
            // Returns the id as text, with no conversion to a number.
            get { return GetAttribute(RX_dataserver_install.AttributeKey.id.ToString()); }
            set { SetAttribute(RX_dataserver_install.AttributeKey.id.ToString(), value.ToString()); }
        }


        #endregion
        #endregion
    }
}
