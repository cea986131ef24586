/*
 * Represents a cloud_system_alert XML element as an RX_base attribute set and parses a whole
 * document into a list sorted by alert type. The constructors hand the AttributeKey names to the
 * base class; the navigator constructor skips parsing when the element has no attributes. Three P_
 * getters return single attributes as raw text, and fromXml2List builds each entry through the
 * navigator constructor after a numeric sort.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSConstants;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable]
    public class RX_cloud_system_alert : RX_base
    {   
        /// <summary>
        /// alerttype is pinned to 0 and the later names count on from it; that name also serves as
        /// the numeric sort key in fromXml2List.
        /// </summary>
        public enum AttributeKey
        {
            alerttype = 0,
            alertdata,
            community_name,
            cloudendpoint_name,
            dataserver_name,
            cloudindexer_name,
            dataagent_hostname,
            mountpath_label,
            ctime
        }

        /// <summary>
        /// Every code here is explicit and no member has the value 6 or 7, so casting either number
        /// to this enum gives an unnamed value. None is 0.
        /// </summary>
        public enum alerttypeValue
        {
            None = 0,
            CommunityLicenseExpiring = 1,
            CloudEndPointDataBaseOffline = 2,
            CloudEndPointLowSpace = 3,
            DataServerLowSpace = 4,
            CloudIndexerLowSpace = 5,
            CloudIndexPathOffline = 8,
            CloudIndexPathLowSpace = 9,
            DataAgentUpgradeNeeded = 10,
            CloudIndexPathNotConfigured = 11,
            MountPathNotConfigured = 12,
            CommunityDataSizeExceeded = 13,
        }


        public RX_cloud_system_alert() : base(NodeName)
        {
        }

        public static string NodeName
        {
            get
            {
                return "cloud_system_alert";
            }
        }

        public RX_cloud_system_alert(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_cloud_system_alert.AttributeKey)));
            
        }

        public RX_cloud_system_alert(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_cloud_system_alert.AttributeKey)), nv);
            }
        }

        public string P_community_name
        {
            get
            {
                return GetAttribute(AttributeKey.community_name.ToString());
            }
        }

        public string P_dataagent_hostname
        {
            get
            {
                return GetAttribute(AttributeKey.dataagent_hostname.ToString());
            }
        }

        public string P_alertdata
        {
            get
            {
                return GetAttribute(AttributeKey.alertdata.ToString());
            }
        }

        public static List<RX_cloud_system_alert> fromXml2List(string xml)
        {
            List<RX_cloud_system_alert> list = null;
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            XPathNavigator navigator = document.CreateNavigator();
            XPathExpression expr = navigator.Compile("//" + RX_cloud_system_alert.NodeName);
            // Sorting compares alerttype numerically, so CommunityLicenseExpiring (1) comes before
            // DataAgentUpgradeNeeded (10) even though the text "10" would sort first.
            expr.AddSort("@"+AttributeKey.alerttype.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Number);
            XPathNodeIterator iterator = navigator.Select(expr);
            // An empty match leaves the result null, so callers receive null, not an empty list.
            if (iterator.Count > 0)
            {
                list = new List<RX_cloud_system_alert>();
                while (iterator.MoveNext())
                {
                    list.Add(new RX_cloud_system_alert(iterator.Current));
                }
            }
            return list;
        }
    }
}
