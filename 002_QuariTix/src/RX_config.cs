/*
 * Wraps a "config" element describing one setting: its owner ids, name, value, platform bits,
 * value type and min/max bounds. All of these are stored as attributes in RX_base. fromXml2List
 * loads a document and returns every config element at any depth in document order, or null when
 * there are none. P_platform and P_type parse their text on every read and throw on non-numeric
 * text, while the other properties return the stored text as is.
 */
using System;
using System.Collections.Generic;

namespace QuariTix
{
    /// <summary>
    /// Summary description for RX_Config.
    /// </summary>

    [Serializable]
    public class RX_config: RX_base
    {      
        /// <summary>
        /// The member names are the XML attribute names; only these are parsed from incoming
        /// elements.
        /// </summary>
        public enum AttributeKey
        {
            cloud_id, community_id, name, value, platform,
            type,
            min, max
        };

        /// <summary>
        /// These are powers of two meant to be OR-ed into P_platform. For example, DataServer |
        /// Cloud is 1 + 4 = 5.
        /// </summary>
        public enum platformValue
        {
            DataServer = 0x0001,
            DataAgent = 0x0002,
            Cloud = 0x0004,
            FTIndexer = 0x0008,
            Explorer = 0x0010,
            CloudIndexer = 0x0020
        };

        /// <summary>
        /// These name the expected P_type values; the property accepts any int.
        /// </summary>
        public enum typeValue
        {
            Integer = 0,
            String = 1,
            DateTime = 2
        };

        public RX_config() : base(NodeName) { }

        public RX_config(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public static string NodeName
        {
            get { return "config"; }
        }

        /// <summary>
        /// Returns null rather than an empty list when the document has no config elements.
        /// </summary>
        public static List<RX_config> fromXml2List(string xml)
        {
            List<RX_config> ret = null;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            string xpath = "//" + NodeName;
            System.Xml.XPath.XPathNodeIterator xni_agenttype = nv.Select(xpath);
            if (xni_agenttype.Count > 0)
            {
                ret = new List<RX_config>();
                while (xni_agenttype.MoveNext())
                {
                    ret.Add(new RX_config(xni_agenttype.Current));
                }
            }
            return ret;
        }

        public string P_cloud_id
        {
            get { return this.GetAttribute(AttributeKey.cloud_id.ToString()); }
            set { this.SetAttribute(AttributeKey.cloud_id.ToString(), value); }
        }

        public string P_community_id
        {
            get { return this.GetAttribute(AttributeKey.community_id.ToString()); }
            set { this.SetAttribute(AttributeKey.community_id.ToString(), value); }
        }

        public string P_name
        {
            get { return this.GetAttribute(AttributeKey.name.ToString()); }
            set { this.SetAttribute(AttributeKey.name.ToString(), 
                RX_base.FormatXml(value.ToString())); }
        }

        /// <summary>
        /// Unlike P_name, the value is stored without FormatXml.
        /// </summary>
        public string P_value
        {
            get { return this.GetAttribute(AttributeKey.value.ToString()); }
            set { this.SetAttribute(AttributeKey.value.ToString(), value); }
        }


        /// <summary>
        /// int.Parse runs on every read, so a missing or non-numeric platform throws.
        /// </summary>
        public int P_platform
        {
            get { return int.Parse(this.GetAttribute(AttributeKey.platform.ToString())); }
            set { this.SetAttribute(AttributeKey.platform.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Parsed on every read like P_platform; compare it with typeValue to interpret P_value.
        /// </summary>
        public int P_type
        {
            get { return int.Parse(this.GetAttribute(AttributeKey.type.ToString())); }
            set { this.SetAttribute(AttributeKey.type.ToString(), value.ToString()); }
        }


        /// <summary>
        /// The bound is kept as text so it can hold whatever P_type implies. The setter's
        /// value.ToString() throws for null.
        /// </summary>
        public string P_min
        {
            get { return this.GetAttribute(AttributeKey.min.ToString()); }
            set { this.SetAttribute(AttributeKey.min.ToString(), value.ToString()); }
        }


        public string P_max
        {
            get { return this.GetAttribute(AttributeKey.max.ToString()); }
            set { this.SetAttribute(AttributeKey.max.ToString(), value.ToString()); }
        }



    }
}
