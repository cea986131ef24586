/*
 * Represents the console_property_get element over RX_base with five attribute keys. It exposes
 * typed accessors for dataagent_id as a string and platform as an int, both going through
 * GetAttribute and SetAttribute.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_property_get : RX_base
    {
        public enum AttributeKey
        {
            dataagent_id,
            dataserver_id,
            cloud_id,
            cloudindexer_id,
            platform,
        }

        public static string NodeName
        {
            get
            {
                return "console_property_get";
            }
        }

        /// <summary>
        /// A null value makes the setter throw NullReferenceException at value.ToString().
        /// </summary>
        public string P_dataagent_id
        {
            get { return GetAttribute(AttributeKey.dataagent_id.ToString()); }
            set { SetAttribute(AttributeKey.dataagent_id.ToString(), value.ToString()); }
        }

        /// <summary>
        /// The getter parses the stored text with int.Parse, so "3" gives 3 and non-numeric text
        /// throws FormatException. The setter stores value.ToString(), so 3 is written as "3".
        /// </summary>
        public int P_platform
        {
            get { return int.Parse(GetAttribute(AttributeKey.platform.ToString())); }
            set { SetAttribute(AttributeKey.platform.ToString(), value.ToString()); }
        }




        public RX_console_property_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_property_get(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_property_get() : base(NodeName)
        {
        }

    }
}
