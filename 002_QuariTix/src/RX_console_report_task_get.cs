/*
 * Holds the filter and delivery settings for a task report request: time window, sliding time,
 * task state and type, agent, dataset, data server, mount path pool, community and output options.
 * It can be built empty and filled in through setters, or parsed from an XML string. fromXml2List
 * also reads one per console_report_task_get element. Start and end times are stored as numeric
 * timestamps rather than date text and converted by base class helpers. A stored value of zero
 * maps to DateTime.MinValue in both directions.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
	public class RX_console_report_task_get : RX_base

	{
		/// <summary>
		/// Copies the attributes named in AttributeKey only when the node has any attributes.
		/// </summary>
		public RX_console_report_task_get(XPathNavigator nv) : base(NodeName)
		{

			if (nv.HasAttributes)
			{
				ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
			}
		}
		public RX_console_report_task_get(string xml) : base(NodeName)
		{

			FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
		}
		public RX_console_report_task_get() : base(NodeName)
		{
		}
		/// <summary>
		/// Member names are the XML attribute names. Note the mixed case of startTime and endTime,
		/// which must match the XML exactly.
		/// </summary>
		public enum AttributeKey
		{
			id,
			startTime,
			endTime,
			slidingtime,
			task_id,
			taskstate,
			tasktype,
			agenttype_id,
			dataagent_id,
			dataset_id,
			dataserver_id,
			mountpathpool_id,
			community_id,
			outputformat,
			deliverymethod,
			reportname,
			user_id,
			username,
			email,
			cdate,
			ctime,
			notes,
			includechildcommunity,
			errorcode_id,
			message
		}
		public static string NodeName { get { return "console_report_task_get"; } }

		/// <summary>
		/// Returns null, not an empty list, when the XML has no console_report_task_get element.
		/// LoadXml throws on malformed text.
		/// </summary>
		public static List<RX_console_report_task_get> fromXml2List(string xml)
		{
			List<RX_console_report_task_get> retList = null;
			XmlDocument doc = new XmlDocument ();
			doc.LoadXml (xml);
			XPathNavigator nv = doc.CreateNavigator ();
			string xPath = "//" + NodeName;
			XPathNodeIterator nvit = nv.Select (xPath);
			if (nvit.Count > 0) {
				retList = new List<RX_console_report_task_get>();
				while (nvit.MoveNext ()) {
					retList.Add(new RX_console_report_task_get (nvit.Current));
				}
			}
			return retList;
		}
		public String P_id
		{
			get
			{
				return GetAttribute(AttributeKey.id.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.id.ToString(), value.ToString());
			}
		}

		/// <summary>
		/// Task state and type are stored as raw integers here and are not mapped to names.
		/// </summary>
		public Int32 P_taskstate
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.taskstate.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.taskstate.ToString(), value.ToString());
			}
		}

		public Int32 P_tasktype
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.tasktype.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.tasktype.ToString(), value.ToString());
			}
		}

		public String P_dataagent_id
		{
			get
			{
				return GetAttribute(AttributeKey.dataagent_id.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.dataagent_id.ToString(), value.ToString());
			}
		}

		public String P_mountpathpool_id
		{
			get
			{
				return GetAttribute(AttributeKey.mountpathpool_id.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.mountpathpool_id.ToString(), value.ToString());
			}
		}

		public String P_dataserver_id
		{
			get
			{
				return GetAttribute(AttributeKey.dataserver_id.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.dataserver_id.ToString(), value.ToString());
			}
		}

		public Int32 P_outputformat
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.outputformat.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.outputformat.ToString(), value.ToString());
			}
		}

		public Int32 P_deliverymethod
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.deliverymethod.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.deliverymethod.ToString(), value.ToString());
			}
		}

		public String P_reportname
		{
			get
			{
				return GetAttribute(AttributeKey.reportname.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.reportname.ToString(), value.ToString());
			}
		}
		public String P_user_id
		{
			get
			{
				return GetAttribute(AttributeKey.user_id.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.user_id.ToString(), value.ToString());
			}
		}

		public String P_community_id
		{
			get
			{
				return GetAttribute(AttributeKey.community_id.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.community_id.ToString(), value.ToString());
			}
		}

		public String P_notes
		{
			get
			{
				return GetAttribute(AttributeKey.notes.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.notes.ToString(), value.ToString());
			}
		}

		/// <summary>
		/// Reads the stored number as a Double. Zero or a negative value gives DateTime.MinValue,
		/// and anything else goes through the base Parse. Double.Parse throws when the attribute
		/// text is not a number.
		/// </summary>
		public DateTime P_startTime
		{
			get
			{
				Double utcTime = Double.Parse(GetAttribute(AttributeKey.startTime.ToString()));
				if (utcTime <= 0)
					return DateTime.MinValue;
				return Parse(utcTime);
			}
			// MinValue is written as "0" so that it reads back as MinValue. Any other date is
			// stored as ToUnixTimeStampMS(value).
			set
			{
				long retStart = 0;
				if (value != DateTime.MinValue)
					retStart = ToUnixTimeStampMS(value);

				SetAttribute(AttributeKey.startTime.ToString(), retStart.ToString());
			}
		}



		/// <summary>
		/// Same conversion as P_startTime, applied to the endTime attribute: a value of zero or
		/// less reads as MinValue, and MinValue is written as 0.
		/// </summary>
		public DateTime P_endTime
		{
			get
			{
				Double utcTime = Double.Parse(GetAttribute(AttributeKey.endTime.ToString()));
				if (utcTime <= 0)
					return DateTime.MinValue;
				return Parse(utcTime);
			}
			set
			{
				long retEnd = 0;
				if (value != DateTime.MinValue)
					retEnd = ToUnixTimeStampMS(value);
				SetAttribute(AttributeKey.endTime.ToString(), retEnd.ToString());

			}
		}
		/// <summary>
		/// Missing or non-numeric text reads as 0 instead of throwing, because TryParse sets its
		/// out value to 0 on failure.
		/// </summary>
		public Int64 P_slidingtime
		{
			get
			{
				Int64 sv = 0;
				Int64.TryParse ( GetAttribute (AttributeKey.slidingtime.ToString ()), out sv);

				return sv;
			}
			set
			{
				SetAttribute(AttributeKey.slidingtime.ToString(), value.ToString());
			}
		}
	}
}
