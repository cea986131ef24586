/*
 * Keeps community licence counts from a community_license XML element in an RX_base attribute set,
 * with typed P_ properties over the attributes. Parsing uses the AttributeKey names either from a
 * navigator (only when attributes exist) or from an XML string. fromXml2List builds one object per
 * matched element. The getters turn stored text into string, int or long values, and the setters
 * write them back through SetAttribute as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    /// <summary>
    /// community license info
    /// </summary>
    [Serializable]
    public class RX_community_license : QuariTix.RX_base
    {   
        /// <summary>
        /// These names are both the list given to the base parser and the keys every P_ property
        /// reads and writes, so renaming a member changes both.
        /// </summary>
        public enum AttributeKey
        {
            community_id,
            community_name,
            winpc_licensed,
            winpc_installed,
            winpc_consumed,
            winsvr_licensed,
            winsvr_installed,
            winsvr_consumed,
            linux_licensed,
            linux_installed,
            linux_consumed,
            macos_licensed,
            macos_installed,
            macos_consumed,
            expire,   //too large for int

        }

        public static string NodeName
        {
            get
            {
                return "community_license";
            }
        }

        public RX_community_license(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_community_license.AttributeKey)), nv);
            }
        }

        public RX_community_license(string xml) : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_community_license.AttributeKey)));
        }
        public RX_community_license() : base(NodeName)
        {

        }
        /// <summary>
        /// Collects community_license elements at any depth in document order. The result is null,
        /// not empty, when none exist, and LoadXml throws on malformed XML.
        /// </summary>
        public static List<RX_community_license> fromXml2List(string xml)
        {
            List<RX_community_license> List = null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XPathNavigator nav = doc.CreateNavigator();
            String expr = "//" + NodeName;

            XPathNodeIterator nodes = nav.Select(expr);
            if (nodes.Count > 0)
            {
                List = new List<RX_community_license>();
                while (nodes.MoveNext())
                {
                    List.Add(new RX_community_license(nodes.Current));
                }
            }

            return List;
        }

        public string P_community_id
        {
            get { return GetAttribute(AttributeKey.community_id.ToString()); }
            // The string is stored as given; value.ToString() on a null string throws before
            // SetAttribute is reached.
            set { SetAttribute(AttributeKey.community_id.ToString(), value.ToString()); }
        }

        public string P_community_name
        {
            get { return GetAttribute(AttributeKey.community_name.ToString()); }
            set { SetAttribute(AttributeKey.community_name.ToString(), value.ToString()); }
        }
        /// <summary>
        /// Each int count reads back with Int32.Parse, which throws when the text is null, empty or
        /// not a whole number, so these getters need the attribute to be present; the setters write
        /// decimal text, for example 25 as "25".
        /// </summary>
        public int P_winpc_licensed
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.winpc_licensed.ToString())); }
            set { SetAttribute(AttributeKey.winpc_licensed.ToString(), value.ToString()); }
        }
        public int P_winpc_installed
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.winpc_installed.ToString())); }
            set { SetAttribute(AttributeKey.winpc_installed.ToString(), value.ToString()); }
        }
        public int P_winpc_consumed
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.winpc_consumed.ToString())); }
            set { SetAttribute(AttributeKey.winpc_consumed.ToString(), value.ToString()); }
        }
        public int P_winsvr_licensed
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.winsvr_licensed.ToString())); }
            set { SetAttribute(AttributeKey.winsvr_licensed.ToString(), value.ToString()); }
        }
        public int P_winsvr_installed
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.winsvr_installed.ToString())); }
            set { SetAttribute(AttributeKey.winsvr_installed.ToString(), value.ToString()); }
        }
        public int P_winsvr_consumed
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.winsvr_consumed.ToString())); }
            set { SetAttribute(AttributeKey.winsvr_consumed.ToString(), value.ToString()); }
        }
        /// <summary>
        /// The Linux and macOS counts follow the same parse-on-read and write-as-text rule as the
        /// Windows ones above.
        /// </summary>
        public int P_linux_licensed
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.linux_licensed.ToString())); }
            set { SetAttribute(AttributeKey.linux_licensed.ToString(), value.ToString()); }
        }
        public int P_linux_installed
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.linux_installed.ToString())); }
            set { SetAttribute(AttributeKey.linux_installed.ToString(), value.ToString()); }
        }
        public int P_linux_consumed
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.linux_consumed.ToString())); }
            set { SetAttribute(AttributeKey.linux_consumed.ToString(), value.ToString()); }
        }
        public int P_macos_licensed
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.macos_licensed.ToString())); }
            set { SetAttribute(AttributeKey.macos_licensed.ToString(), value.ToString()); }
        }
        public int P_macos_installed
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.macos_installed.ToString())); }
            set { SetAttribute(AttributeKey.macos_installed.ToString(), value.ToString()); }
        }
        public int P_macos_consumed
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.macos_consumed.ToString())); }
            set { SetAttribute(AttributeKey.macos_consumed.ToString(), value.ToString()); }
        }
        /// <summary>
        /// Unlike the int counts, a missing or empty expire reads as 0 instead of throwing. Any
        /// other text goes through Int64.Parse, which accepts values above Int32.MaxValue, such as
        /// 3000000000.
        /// </summary>
        public long P_expire
        {
            get 
            { 
                string val = GetAttribute(AttributeKey.expire.ToString());
                if (string.IsNullOrEmpty(val))
                    return 0;
                return Int64.Parse(val); 
            }
            set { SetAttribute(AttributeKey.expire.ToString(), value.ToString()); }
        }

    }
}
