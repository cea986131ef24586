/*
 * Represents a cloud_dataset_alert XML element as an RX_base attribute set and turns a document of
 * such elements into a list ordered by alert type. Both parsing constructors pass the AttributeKey
 * names to the base class, and the navigator constructor does so only when the element carries
 * attributes. The three P_ properties read single attributes back by their key name. fromXml2List
 * builds one object per matched element through the navigator constructor.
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
    public class RX_cloud_dataset_alert : RX_base
    {   
        /// <summary>
        /// Only alerttype has an explicit value (0), so the other members follow as 1 through 7;
        /// the name alerttype is also the sort key in fromXml2List.
        /// </summary>
        public enum AttributeKey
        {
            alerttype = 0,
            community_name,
            dataagent_hostname,
            agent_name,
            dataset_name,
            dataset_id,
            objectname,
            ctime
        }

        /// <summary>
        /// Numbering starts at 1 and continues by position, so WithoutRecurringSchedule is 2 and
        /// CorruptedIndexEntryToIngest is 5.
        /// </summary>
        public enum alerttypeValue
        {
            PendingBaseLineImport = 1,
            WithoutRecurringSchedule,
            WithRecurringFull,
            BaseVersionMissingBlocks,
            CorruptedIndexEntryToIngest,
        }


        public RX_cloud_dataset_alert() : base(NodeName)
        {
        }

        public static string NodeName
        {
            get
            {
                return "cloud_dataset_alert";
            }
        }

        public RX_cloud_dataset_alert(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_cloud_dataset_alert.AttributeKey)));
            
        }

        public RX_cloud_dataset_alert(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_cloud_dataset_alert.AttributeKey)), nv);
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

        public string P_dataset_name
        {
            get
            {
                return GetAttribute(AttributeKey.dataset_name.ToString());
            }
        }

        public static List<RX_cloud_dataset_alert> fromXml2List(string xml)
        {
            List<RX_cloud_dataset_alert> list = null;
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            XPathNavigator navigator = document.CreateNavigator();
            XPathExpression expr = navigator.Compile("//" + RX_cloud_dataset_alert.NodeName);
            // Matches are sorted by the alerttype attribute as numbers, not as text, so "9" comes
            // before "10", where a text sort would put "10" first.
            expr.AddSort("@"+ AttributeKey.alerttype.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Number);
            XPathNodeIterator iterator = navigator.Select(expr);
            // When nothing matches, the list stays null instead of becoming empty.
            if (iterator.Count > 0)
            {
                list = new List<RX_cloud_dataset_alert>();
                while (iterator.MoveNext())
                {
                    list.Add(new RX_cloud_dataset_alert(iterator.Current));
                }
            }
            return list;
        }
    }
}
