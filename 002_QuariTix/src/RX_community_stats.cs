/*
 * Represents a community_stats XML element as an RX_base attribute set whose totals are exposed as
 * raw text through P_ properties. Objects are filled from a navigator (only when attributes exist)
 * or from an XML string, always using the AttributeKey names. fromXml2List sorts all matched
 * elements by id before building the list. The creation time can be written as a DateTime but read
 * back only as a short date string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Security;

namespace QuariTix
{
    /// <summary>
    /// community stats info
    /// </summary>
    [Serializable]
    public class RX_community_stats : QuariTix.RX_base
    {   
        /// <summary>
        /// The *_licensed totals and id are passed to the base parser by name even though no P_
        /// property here reads them.
        /// </summary>
        public enum AttributeKey
        {
            id,
            community_id,
            total_users,
            total_dataagents,
            total_datasets,
            total_selectedsize,
            total_storagesize,
            total_backups,
            total_failedbackups,
            total_backupsize,
            total_winpc,
            total_winsvr,
            total_linux,
            total_macos,
            total_winpc_licensed,
            total_winsvr_licensed,
            total_linux_licensed,
            total_macos_licensed,
            ctime,
        }

        public static string NodeName
        {
            get
            {
                return "community_stats";
            }
        }

        public RX_community_stats() : base(NodeName)
        {            
        }

        public RX_community_stats(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_community_stats.AttributeKey)), nv);
            }
        }

        public RX_community_stats(string xml) : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_community_stats.AttributeKey)));
        }

        public static List<RX_community_stats> fromXml2List(string xml)
        {
            List<RX_community_stats> List = null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XPathNavigator nav = doc.CreateNavigator();
            XPathExpression expr = nav.Compile("//" + NodeName);
            // The sort on @id compares text, so an id of "10" comes before "9"; ids of different
            // lengths do not come out in numeric order.
            expr.AddSort("@"+AttributeKey.id.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);

            XPathNodeIterator nodes = nav.Select(expr);
            // No matches leaves the result null, not an empty list.
            if (nodes.Count > 0)
            {
                List = new List<RX_community_stats>();
                while (nodes.MoveNext())
                {
                    List.Add(new RX_community_stats(nodes.Current));
                }
            }

            return List;
        }

        public string P_community_id
        {
            get { return GetAttribute(AttributeKey.community_id.ToString()); }
            // This setter stores the string directly, while the setters below call
            // value.ToString() first.
            set { SetAttribute(AttributeKey.community_id.ToString(), value); }
        }

        /// <summary>
        /// Totals are stored and returned as attribute text with no parsing, so a caller that needs
        /// a number must convert it.
        /// </summary>
        public string P_total_users
        {
            get { return GetAttribute(AttributeKey.total_users.ToString()); }
            // ToString on a string returns the same text, and it throws when value is null.
            set { SetAttribute(AttributeKey.total_users.ToString(), value.ToString()); }
        }
        public string P_total_dataagents
        {
            get { return GetAttribute(AttributeKey.total_dataagents.ToString()); }
            set { SetAttribute(AttributeKey.total_dataagents.ToString(), value.ToString()); }
        }

        public string P_total_datasets
        {
            get { return GetAttribute(AttributeKey.total_datasets.ToString()); }
            set { SetAttribute(AttributeKey.total_datasets.ToString(), value.ToString()); }
        }

        public string P_total_selectedsize
        {
            get { return GetAttribute(AttributeKey.total_selectedsize.ToString()); }
            set { SetAttribute(AttributeKey.total_selectedsize.ToString(), value.ToString()); }
        }
        public string P_total_storagesize
        {
            get { return GetAttribute(AttributeKey.total_storagesize.ToString()); }
            set { SetAttribute(AttributeKey.total_storagesize.ToString(), value.ToString()); }
        }
        public string P_total_backups
        {
            get { return GetAttribute(AttributeKey.total_backups.ToString()); }
            set { SetAttribute(AttributeKey.total_backups.ToString(), value.ToString()); }
        }
        public string P_total_failedbackups
        {
            get { return GetAttribute(AttributeKey.total_failedbackups.ToString()); }
            set { SetAttribute(AttributeKey.total_failedbackups.ToString(), value.ToString()); }
        }
        public string P_total_backupsize
        {
            get { return GetAttribute(AttributeKey.total_backupsize.ToString()); }
            set { SetAttribute(AttributeKey.total_backupsize.ToString(), value.ToString()); }
        }

        public string P_total_winpc
        {
            get { return GetAttribute(AttributeKey.total_winpc.ToString()); }
            set { SetAttribute(AttributeKey.total_winpc.ToString(), value.ToString()); }
        }

        public string P_total_winsvr
        {
            get { return GetAttribute(AttributeKey.total_winsvr.ToString()); }
            set { SetAttribute(AttributeKey.total_winsvr.ToString(), value.ToString()); }
        }

        public string P_total_linux
        {
            get { return GetAttribute(AttributeKey.total_linux.ToString()); }
            set { SetAttribute(AttributeKey.total_linux.ToString(), value.ToString()); }
        }

        public string P_total_macos
        {
            get { return GetAttribute(AttributeKey.total_macos.ToString()); }
            set { SetAttribute(AttributeKey.total_macos.ToString(), value.ToString()); }
        }

        public string P_ctimeString
        {
            get
            {
                // There are three outcomes: a missing or empty attribute gives "", a value of 0 or
                // less gives null, and a positive value goes through Parse and prints with
                // ToShortDateString in the current culture. Non-numeric text makes double.Parse
                // throw.
                string val = GetAttribute(AttributeKey.ctime.ToString());
                if (string.IsNullOrEmpty(val)) 
                    return "";

                double val2 = double.Parse(val);
                if (val2 <= 0)
                    return null;
                else
                    return Parse(val2).ToShortDateString();
            }
        }

        /// <summary>
        /// This property is write-only, so the time is read back only through P_ctimeString;
        /// DateTime.MinValue is stored as 0, which P_ctimeString then reports as null.
        /// </summary>
        public DateTime P_ctime
        {
            set
            {
                long val = 0;
                if (value != DateTime.MinValue)
                    val = ToUnixTimeStampMS(value);

                SetAttribute(AttributeKey.ctime.ToString(), val.ToString());
            }
        }
    }
}
