/*
 * Turns console_report_user_activity and console_report_user_activity_get XML elements into
 * RX_base objects. The row class has only a navigator constructor, so its rows come from
 * fromXml2List scanning a parsed document. The _get class can also be built from an XML string or
 * empty, then filled through typed P_ properties that convert the text attributes to int, long or
 * DateTime. Both classes pass their AttributeKey names to the base class as attribute keys, so
 * renaming an enum member changes the XML attribute it maps to.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Data;

namespace QuariTix
{
    public class RX_console_report_user_activity : RX_base
    {
        /// <summary>
        /// Each name is used verbatim as an XML attribute name.
        /// </summary>
        public enum AttributeKey
        {
			col_seqno,
			col_username,
			col_role,
			col_message_id,
			col_activity,
			col_time,
        };

        public RX_console_report_user_activity(XPathNavigator nv)
            : base(NodeName)
        {
            // An element without attributes still yields an object, created with just the node
            // name passed to the base constructor.
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public static string NodeName
        {
            get { return "console_report_user_activity"; }
        }

        /// <summary>
        /// Collects every matching element in document order. It returns null, not an empty list,
        /// when none match, so callers must check for null.
        /// </summary>
        public static List<RX_console_report_user_activity> fromXml2List(String xml)
        {
            List<RX_console_report_user_activity> lRows = null;

            XmlDocument xmlDoc = new XmlDocument();
            // LoadXml throws XmlException on malformed text, and the exception propagates to the
            // caller.
            xmlDoc.LoadXml(xml);

            XPathNavigator xmlNav = xmlDoc.CreateNavigator();
            // '//' searches at any depth. The unprefixed name matches only elements in no
            // namespace, so a document with a default namespace yields null.
            String xPath = "//" + NodeName;
            XPathNodeIterator nodes = xmlNav.Select(xPath);

            if (nodes.Count > 0)
            {
                lRows = new List<RX_console_report_user_activity>();
                while (nodes.MoveNext())
                {
                    // Each constructor call reads nodes.Current while the iterator rests on that
                    // element.
                    lRows.Add(new RX_console_report_user_activity(nodes.Current));
                }
            }

            return lRows;
        }
    }

    public class RX_console_report_user_activity_get : RX_base
    {
        /// <summary>
        /// Request and reply keys share this one enum, but only some of them have a typed P_
        /// property below.
        /// </summary>
        public enum AttributeKey
        {
        	id,
        	startTime,
        	endTime,
        	slidingtime,
        	report_user_id,
        	role_id,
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
        	message,
        };

        public RX_console_report_user_activity_get(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        public RX_console_report_user_activity_get(String xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }
        public RX_console_report_user_activity_get()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get { return "console_report_user_activity_get"; }
        }

        /// <summary>
        /// Same scan as the row class above, for console_report_user_activity_get elements. A
        /// document with none of them gives null.
        /// </summary>
        public static List<RX_console_report_user_activity_get> fromXml2List(String xml)
        {
            List<RX_console_report_user_activity_get> lRows = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XPathNavigator xmlNav = xmlDoc.CreateNavigator();
            String xPath = "//" + NodeName;
            XPathNodeIterator nodes = xmlNav.Select(xPath);

            if (nodes.Count > 0)
            {
                lRows = new List<RX_console_report_user_activity_get>();
                while (nodes.MoveNext())
                {
                    lRows.Add(new RX_console_report_user_activity_get(nodes.Current));
                }
            }

            return lRows;
        }

		public string P_id
        {
            get { return GetAttribute(AttributeKey.id.ToString()); }
            set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }

		public string P_report_user_id
        {
            get { return GetAttribute(AttributeKey.report_user_id.ToString()); }
            set { SetAttribute(AttributeKey.report_user_id.ToString(), value.ToString()); }
        }

		public string P_role_id
        {
            get { return GetAttribute(AttributeKey.role_id.ToString()); }
            set { SetAttribute(AttributeKey.role_id.ToString(), value.ToString()); }
        }

		/// <summary>
		/// int.Parse throws FormatException if the stored text is not an integer, so read this only
		/// after the attribute was set or received.
		/// </summary>
		public int P_outputformat
        {
            get { return int.Parse(GetAttribute(AttributeKey.outputformat.ToString())); }
            set { SetAttribute(AttributeKey.outputformat.ToString(), value.ToString()); }
        }

		public int P_deliverymethod
        {
            get { return int.Parse(GetAttribute(AttributeKey.deliverymethod.ToString())); }
            set { SetAttribute(AttributeKey.deliverymethod.ToString(), value.ToString()); }
        }

		public string P_reportname
        {
            get { return GetAttribute(AttributeKey.reportname.ToString()); }
            set { SetAttribute(AttributeKey.reportname.ToString(), value.ToString()); }
        }

		public string P_user_id
        {
            get { return GetAttribute(AttributeKey.user_id.ToString()); }
            set { SetAttribute(AttributeKey.user_id.ToString(), value.ToString()); }
        }

		public string P_notes
        {
            get { return GetAttribute(AttributeKey.notes.ToString()); }
            set { SetAttribute(AttributeKey.notes.ToString(), value.ToString()); }
        }

		/// <summary>
		/// Stored as a number, where zero or less stands for no time and maps to DateTime.MinValue.
		/// Setting MinValue writes "0", so it round-trips: set MinValue, the text becomes "0", and
		/// get returns MinValue.
		/// </summary>
		public DateTime P_startTime
		{
			get {
				// double.Parse also accepts the integer text the setter writes.
				double s = double.Parse(GetAttribute(AttributeKey.startTime.ToString()));
				if(s <= 0) return DateTime.MinValue; 
				return RX_base.Parse(s); 
			}
			set { 
				long t = 0;
				// Any other value is converted with RX_base.ToUnixTimeStampMS. The getter sends
				// positive numbers back through RX_base.Parse.
				if(value != DateTime.MinValue) t = RX_base.ToUnixTimeStampMS(value); 
				SetAttribute(AttributeKey.startTime.ToString(), t.ToString()); 
			}
		}

		public DateTime P_endTime
		{
			get {
				double s = double.Parse(GetAttribute(AttributeKey.endTime.ToString()));
				if(s <= 0) return DateTime.MinValue; 
				return RX_base.Parse(s); 
			}
			set { 
				long t = 0;
				if(value != DateTime.MinValue) t = RX_base.ToUnixTimeStampMS(value); 
				SetAttribute(AttributeKey.endTime.ToString(), t.ToString()); 
			}
		}

		/// <summary>
		/// Unlike the int properties, TryParse makes a missing or non-numeric value read as 0
		/// instead of throwing.
		/// </summary>
		public long P_slidingtime
		{
			get { 
                long s = 0;
                long.TryParse(GetAttribute(AttributeKey.slidingtime.ToString()), out s);
                return s;
            }
            set { SetAttribute(AttributeKey.slidingtime.ToString(), value.ToString()); }
		}
    }
}
