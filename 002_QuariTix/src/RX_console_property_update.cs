/*
 * Describes the console_property_update element on RX_base with four id keys and a string accessor
 * for dataagent_id backed by GetAttribute and SetAttribute.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_property_update : RX_base
    {
        public enum AttributeKey
        {
            dataagent_id,
            dataserver_id,
            cloud_id,
            cloudindexer_id,
        }

        public static string NodeName
        {
            get
            {
                return "console_property_update";
            }
        }

        /// <summary>
        /// The setter calls value.ToString() on the string, so assigning null throws
        /// NullReferenceException before SetAttribute runs.
        /// </summary>
        public string P_dataagent_id
        {
            get { return GetAttribute(AttributeKey.dataagent_id.ToString()); }
            set { SetAttribute(AttributeKey.dataagent_id.ToString(), value.ToString()); }
        }




        /// <summary>
        /// Parses with the four id keys only when the element has attributes.
        /// </summary>
        public RX_console_property_update(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_property_update(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_property_update() : base(NodeName)
        {
        }

    }
}
