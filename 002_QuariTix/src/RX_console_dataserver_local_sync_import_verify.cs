/*
 * Holds the console_dataserver_local_sync_import_verify element through RX_base, keyed by
 * importpath, errorcode and message. The navigator and string constructors feed those three names
 * to the base parsers; the default one only sets the element name.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_dataserver_local_sync_import_verify : RX_base
    {
        public enum AttributeKey
        {
            importpath,
            errorcode,
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_dataserver_local_sync_import_verify";
            }
        }
        
        
        
        /// <summary>
        /// Skips parsing for an element without attributes, so the object keeps only its name.
        /// </summary>
        public RX_console_dataserver_local_sync_import_verify(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_dataserver_local_sync_import_verify(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_dataserver_local_sync_import_verify() : base(NodeName)
        {
        }

    }
}
