/*
 * Wraps a "report" element as typed properties over string attributes kept by RX_base, and turns
 * an XML document into a list of such objects. Constructors pass NodeName to the base, then copy
 * attributes from a navigator or hand a whole XML string to FromXml, limited to the AttributeKey
 * names. Report type, output format and delivery method are stored as integer codes. The String
 * properties translate those codes to and from display text, and P_IsScheduled tests the delivery
 * code directly.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;

namespace QuariTix
{
    [Serializable()]
    public class RX_report : RX_base
    {
        #region "declaration"
        public enum AttributeKey
        {
            id,
            name,
            reporttype,
            outputformat,
            deliverymethod,
            user_id,
            email,
            datafile,
            attr,
            ctime,
            notes,
            req,
            eventcode_id,
        }

        #endregion

        #region Constructor/Initialization
        public static string NodeName
        {
            get
            {
                return "report";
            }
        }
        public RX_report(XPathNavigator nv)
            : base(RX_report.NodeName)
        {
            // An element with no attributes leaves the object holding only its node name.
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(RX_report.AttributeKey)), nv);
        }
        public RX_report(string xml) : base(RX_report.NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(RX_report.AttributeKey)));
        }
        public RX_report(): base(RX_report.NodeName)
        {         
        }
        #endregion

 
        #region XML Convertor
        /// <summary>
        /// Selects every report element at any depth and wraps each one in document order. When
        /// none match it returns null rather than an empty list, so callers must check for null.
        /// </summary>
        public static List<RX_report> fromXml2List(string xml)
        {
            List<RX_report> lst = null;
            XmlDocument oXmlDoc = new XmlDocument();
            oXmlDoc.LoadXml(xml);
            XPathNavigator nv = oXmlDoc.CreateNavigator();
            string nodePath = string.Format("//{0}", RX_report.NodeName);
            XPathNodeIterator iterate = nv.Select(nodePath);
            if (iterate.Count > 0)
            {
                lst = new List<RX_report>();
                while (iterate.MoveNext())
                {
                    RX_report nn = new RX_report(iterate.Current);
                    lst.Add(nn);
                }
            }
            return lst;
        }

        #endregion

        #region User-defined helpers
        /// <summary>
        /// True only when the delivery method code is 2, which P_deliverymethodString shows as
        /// "Scheduled". A null or empty attribute returns false before reaching int.Parse, but any
        /// other text that is not a whole number still throws.
        /// </summary>
        public bool P_IsScheduled
        {
            get
            {
                string deliveryString = GetAttribute(RX_report.AttributeKey.deliverymethod.ToString());
                if (string.IsNullOrEmpty(deliveryString)) return false;
                int deliveryMethod = int.Parse(deliveryString);
                return (deliveryMethod == 2);
            }
        }
        public string P_id
        {
            get
            {
                return GetAttribute(RX_report.AttributeKey.id.ToString());
            }
            set
            {
                SetAttribute(RX_report.AttributeKey.id.ToString(), value.ToString());
            }
        }
        public string P_notes
        {
            get
            {
                return GetAttribute(RX_report.AttributeKey.notes.ToString());
            }
            set
            {
                SetAttribute(RX_report.AttributeKey.notes.ToString(), value.ToString());
            }
        }
        public int P_reporttype
        {
            get
            {
                return int.Parse(GetAttribute(RX_report.AttributeKey.reporttype.ToString()));
            }
            set
            {
                SetAttribute(RX_report.AttributeKey.reporttype.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// Maps each known code to a label; 8, 0 and any other unlisted code give "Unknown".
        /// Reading it runs P_reporttype, so empty or non-numeric text throws.
        /// </summary>
        public string P_ReportTypeString
        {
            get
            {
                switch (P_reporttype)
                {
                    case 1: return "Task";
                    case 2: return "Event";
                    case 3: return "Storage";
                    case 4: return "DataAgent";
                    case 5: return "DataServer";
                    case 6: return "User";
                    case 7: return "User Activity";
                    case 9: return "Task Detail";
                    case 10: return "Community";
                    default: return "Unknown";
                }
            }
            set
            {
                int reportType;
                // Matching is on the upper-cased text, so "task detail", "Task Detail" and
                // "TASK_DETAIL" all store 9. An unrecognised label returns early and leaves the
                // attribute as it was.
                switch (value.ToString().ToUpper())
                {
                    case "TASK": reportType = 1; break;
                    case "EVENT": reportType = 2; break;
                    case "STORAGE": reportType = 3; break;
                    case "DATAAGENT": reportType = 4; break;
                    case "DATASERVER": reportType = 5; break;
                    case "USER": reportType = 6; break;
                    case "USER ACTIVITY": reportType = 7; break;
                    case "TASK DETAIL":
                    case "TASK_DETAIL": reportType = 9; break;
                    case "COMMUNITY": reportType = 10; break;
                    default: return;
                }
                SetAttribute(RX_report.AttributeKey.reporttype.ToString(), reportType.ToString());
            }
        }
        public string P_OutputFormatString
        {
            get
            {
                // Codes other than 1 and 2 read as "Unknown".
                switch (int.Parse(GetAttribute(RX_report.AttributeKey.outputformat.ToString())))
                {
                    case 1: return "CSV";
                    case 2: return "Html";
                    default: return "Unknown";
                }
            }
            set
            {
                // Only "CSV", in any case, stores 1. Every other text, for example "pdf" or
                // "html", stores 2, which then reads back as "Html".
                int outputFormat = (value.ToString().ToUpper() == "CSV") ? 1 : 2;
                SetAttribute(RX_report.AttributeKey.outputformat.ToString(), outputFormat.ToString());
            }
        }
        public string P_deliverymethodString
        {
            get
            {
                // Unlike the other code lookups, an unknown delivery code reads as an empty string
                // here.
                switch (int.Parse(GetAttribute(RX_report.AttributeKey.deliverymethod.ToString())))
                {
                    case 1: return "On Demand";
                    case 2: return "Scheduled";
                    default: return "";
                }
            }
            set
            {
                // Only "On Demand", in any case, stores 1. Any other text stores 2, so the
                // property then reads as "Scheduled" and P_IsScheduled becomes true.
                int deliveryMethod = (value.ToString().ToUpper() == "ON DEMAND") ? 1 : 2;
                SetAttribute(RX_report.AttributeKey.deliverymethod.ToString(), deliveryMethod.ToString());
            }
        }
        public string P_user_id
        {
            get
            {
                return GetAttribute(RX_report.AttributeKey.user_id.ToString());
            }
            set
            {
                SetAttribute(RX_report.AttributeKey.user_id.ToString(), value.ToString());
            }
        }
        public string P_req
        {
            get
            {
                return GetAttribute(RX_report.AttributeKey.req.ToString());
            }
            set
            {
                SetAttribute(RX_report.AttributeKey.req.ToString(), value.ToString());
            }
        }
        public string P_name
        {
            get
            {
                return GetAttribute(RX_report.AttributeKey.name.ToString());
            }
            set
            {
                SetAttribute(RX_report.AttributeKey.name.ToString(), value.ToString());
            }
        }
        public DateTime P_ctime
        {
            get
            {
                // Zero or a negative stored value means no time and maps to DateTime.MinValue;
                // other values go through Parse.
                double ctime = double.Parse(GetAttribute(RX_report.AttributeKey.ctime.ToString()));
                if (ctime <= 0)
                    return DateTime.MinValue;
                else
                    return Parse(ctime);
            }
            set
            {
                //get Unix Timestamp
                long timestamp = 0;
                // DateTime.MinValue is written as 0 so the getter maps it back to MinValue; other
                // times are stored as the ToUnixTimeStampMS result.
                if (value != DateTime.MinValue)
                    timestamp = ToUnixTimeStampMS(value);
                SetAttribute(RX_report.AttributeKey.ctime.ToString(), timestamp.ToString());
            }
        }

        #endregion
        /// <summary>
        /// The flags are separate bits that can be combined in the attr attribute; for example 3 is
        /// Disabled | MarkForDelete.
        /// </summary>
        public enum attrValue
        {
            Disabled = 0x00000001,
            MarkForDelete = 0x00000002,
            Detached = 0x00000004,
            Offline = 0x00000008,
            NotExist = 0x00000010
        }
    }
}
