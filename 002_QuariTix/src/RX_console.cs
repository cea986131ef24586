/*
 * Wraps a "console" element whose attributes are limited to the AttributeKey names, built empty or
 * from an XPathNavigator.
 */
using System;

namespace QuariTix
{
    public class RX_console: RX_base 
    {
        public enum AttributeKey
        {
            session_id, user_id, hostname, port,
            lasteventctime, attr, ctime
        };


        /// <summary>
        /// These bit flags follow the same layout as the other attr enums with extra states;
        /// nothing in this class reads them.
        /// </summary>
        public enum attrValue
        {
            Disabled = 0x0001,
            MarkForDelete = 0x0002,
            Detached = 0x0004,
            Offline = 0x0008,
            NotExist = 0x0010
        };


        /// <summary>
        /// Only attribute names listed in AttributeKey are parsed, and an element without
        /// attributes stays empty.
        /// </summary>
        public RX_console(System.Xml.XPath.XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public  RX_console() :  base(NodeName) 
        { 
        }        

        public static string NodeName
        {
            get { return "console"; }
        }

    }
}
