/*
 * Holds the host, host_username and host_pwd attributes of a vmwarehost XML element; these are the
 * same three fields RX_vmwarecontent exposes as settable. It can wrap an element through a
 * navigator, parse an XML string through FromXml, or start empty and be filled in via the setters.
 * All three paths key off the AttributeKey member names.
 */
using System;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_vmwarehost : RX_base
    {
        public enum AttributeKey
        {
            host,
            host_username,
            host_pwd
        }

        public RX_vmwarehost(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            // Parsing is skipped for an element without attributes.
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_vmwarehost(string xml)
            : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        // for new and send to server
        public RX_vmwarehost()
            : base(NodeName)
        { }

        public static string NodeName
        {
            get { return "vmwarehost"; }
        }

        #region --- properties accessor ---

        public string P_host
        {
            get { return GetAttribute(AttributeKey.host.ToString()); }
            set { SetAttribute(AttributeKey.host.ToString(), value); }
        }

        public string P_host_username
        {
            get { return GetAttribute(AttributeKey.host_username.ToString()); }
            set { SetAttribute(AttributeKey.host_username.ToString(), value); }
        }

        public string P_host_pwd
        {
            get { return GetAttribute(AttributeKey.host_pwd.ToString()); }
            set { SetAttribute(AttributeKey.host_pwd.ToString(), value); }
        }
        #endregion
    }
}
