using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;

namespace QuariTix
{
    /// <summary>
    /// Action to query event list report from console
    /// 
    /// </summary> 
    public class RX_console_report_event_get : RX_base
    {
        /// <summary>
        /// Call constructor function RX_console_report_event_get
        /// 
        /// Input parameter:
        /// 
        /// 
        /// </summary>
        /// <param name="nv">xml data structure</param>
        public RX_console_report_event_get(XPathNavigator nv)
            : base(NodeName)
        {
            // Parse attributes values in RX_console_report_event_get xml segment
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Call constructor function RX_console_report_event_get
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="xml">xml string</param>
        public RX_console_report_event_get(String xml)
            : base(NodeName)
        {
            // Parse attributes values in RX_console_report_event_get xml segment
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        /// <summary>
        /// Call constructor function RX_console_report_event_get
        /// 
        /// Input parameter:
        /// 
        /// None
        /// </summary>
        public RX_console_report_event_get()
            : base(NodeName)
        {
        }

        /// <summary>
        /// item name which QuariTix constructor RX_console_report_event_get is interested in
        /// </summary>
        public static String NodeName { get { return "console_report_event_get"; } }

        /// <summary>
        /// Convert xml rep from catalog server into a list of RX_console_report_event_get objects
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="xml">xml string</param>
        /// <returns>list of RX_console_report_event_get objects</returns>
        public static List<RX_console_report_event_get> fromXml2List(string xml)
        {
            List<RX_console_report_event_get> list = null;

            // load xml into memory
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            // point to the root node
            XPathNavigator nav = doc.CreateNavigator();

            // find certain definitions
            string item = "//" + NodeName;
            XPathNodeIterator it = nav.Select(item);
            if (it.Count > 0)
            {
                list = new List<RX_console_report_event_get>();

                while (it.MoveNext())
                {
                    list.Add(new RX_console_report_event_get(it.Current));
                }
            }

            return list;
        }


        /// <summary>
        /// SERVER - Interface to get RX_console_report_event_get id value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_id
        {
            get { return GetAttribute(RX_console_report_event_get.AttributeKey.id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_event_get.AttributeKey.id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_event_get startTime value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public DateTime P_startTime
        {
            get
            {

                // The stored value is numeric epoch text; double.Parse throws if the attribute is
                // absent, so the zero sentinel exists only after a set.
                double unixStart = double.Parse(GetAttribute(RX_console_report_event_get.AttributeKey.startTime.ToString()));
                // Zero or negative means no start time was given and maps back to
                // DateTime.MinValue.
                if (unixStart <= 0)
                {
                    return DateTime.MinValue;
                }
                // Parse in RX_base turns the epoch number back into a DateTime.
                return Parse(unixStart);
            }
            set
            {
                // MinValue is written as 0 so the getter's zero check can turn it back into
                // MinValue.
                long val = 0;
                if (value != DateTime.MinValue)
                {
                    // The value is converted with ToUnixTimeStampMS and stored as a whole number.
                    val = ToUnixTimeStampMS(value);
                }

                // Stored as whole-number text, which double.Parse in the getter reads back.
                SetAttribute(RX_console_report_event_get.AttributeKey.startTime.ToString(), val.ToString());
            }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_event_get endTime value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public DateTime P_endTime
        {
            get
            {
                // Same rule as startTime: a value at or below zero means no end time.
                double unixStart = double.Parse(GetAttribute(RX_console_report_event_get.AttributeKey.endTime.ToString()));
                if (unixStart <= 0)
                {
                    return DateTime.MinValue;
                }
                return Parse(unixStart);
            }
            set
            {
                // An unset end time, DateTime.MinValue, is sent as 0.
                long val = 0;
                if (value != DateTime.MinValue)
                {
                    val = ToUnixTimeStampMS(value);
                }

                SetAttribute(RX_console_report_event_get.AttributeKey.endTime.ToString(), val.ToString());
            }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_event_get severity value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public int P_severity
        {
            // Throws if severity has not been set or parsed.
            get { return int.Parse(GetAttribute(RX_console_report_event_get.AttributeKey.severity.ToString())); }
            set { SetAttribute(RX_console_report_event_get.AttributeKey.severity.ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_event_get dataagent_id value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_dataagent_id
        {
            get { return GetAttribute(RX_console_report_event_get.AttributeKey.dataagent_id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_event_get.AttributeKey.dataagent_id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_event_get dataserver_id value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_dataserver_id
        {
            get { return GetAttribute(RX_console_report_event_get.AttributeKey.dataserver_id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_event_get.AttributeKey.dataserver_id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_event_get mountpathpool_id value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_mountpathpool_id
        {
            get { return GetAttribute(RX_console_report_event_get.AttributeKey.mountpathpool_id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_event_get.AttributeKey.mountpathpool_id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_event_get outputformat value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public int P_outputformat
        {
            get { return int.Parse(GetAttribute(RX_console_report_event_get.AttributeKey.outputformat.ToString().ToString())); }
            set { SetAttribute(RX_console_report_event_get.AttributeKey.outputformat.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_event_get deliverymethod value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public int P_deliverymethod
        {
            get { return int.Parse(GetAttribute(RX_console_report_event_get.AttributeKey.deliverymethod.ToString().ToString())); }
            set { SetAttribute(RX_console_report_event_get.AttributeKey.deliverymethod.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_event_get reportname value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_reportname
        {
            get { return GetAttribute(RX_console_report_event_get.AttributeKey.reportname.ToString().ToString()); }
            set { SetAttribute(RX_console_report_event_get.AttributeKey.reportname.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_event_get user_id value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_user_id
        {
            get { return GetAttribute(RX_console_report_event_get.AttributeKey.user_id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_event_get.AttributeKey.user_id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_event_get notes value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_notes
        {
            get { return GetAttribute(RX_console_report_event_get.AttributeKey.notes.ToString().ToString()); }
            set { SetAttribute(RX_console_report_event_get.AttributeKey.notes.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_event_get slidingtime value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public long P_slidingtime
        {
            get
            {
                long val = 0;
                // TryParse leaves 0 on failure, so a missing slidingtime reads as 0 instead of
                // throwing.
                long.TryParse(GetAttribute(RX_console_report_event_get.AttributeKey.slidingtime.ToString()), out val);
                return val;
            }
            // Unlike the time fields, no sentinel mapping is done; the number is written as given.
            set { SetAttribute(RX_console_report_event_get.AttributeKey.slidingtime.ToString(), value.ToString()); }
        }

        /// <summary>
        /// enumerated values of RX_console_report_event_get xml segment attribute keys
        /// </summary>
        public enum AttributeKey
        {
            id,
            startTime,
            endTime,
            slidingtime,
            /// <summary>
            /// task_id, username, email, cdate, ctime, errorcode_id and message have no property
            /// but are kept when parsed.
            /// </summary>
            task_id,
            severity,
            dataagent_id,
            dataserver_id,
            mountpathpool_id,
            outputformat,
            deliverymethod,
            reportname,
            user_id,
            username,
            email,
            cdate,
            ctime,
            notes,
            errorcode_id,
            message
        }
    }
}
