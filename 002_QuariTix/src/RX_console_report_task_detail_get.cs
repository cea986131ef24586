/*
 * Carries the parameters of a request for task detail report rows: which task, agent and dataset
 * to look at, output and delivery settings, and a paging window given by startindex and count. It
 * can be built empty and filled in through the P_ setters, or read from an XML string or a
 * navigator node. In both of those cases AttributeKey names the attributes copied in. Values are
 * held as attribute text in RX_base, and the integer properties parse that text on every read.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
	public class RX_console_report_task_detail_get : RX_base

	{

		/// <summary>
		/// Attributes are parsed only when the node has any. Otherwise the object keeps just its
		/// node name.
		/// </summary>
		public RX_console_report_task_detail_get(XPathNavigator nv) : base(NodeName)
		{

			if (nv.HasAttributes)
			{
				ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
			}
		}
		/// <summary>
		/// Builds the request from an XML string, using the enum names as the attributes to take.
		/// </summary>
		public RX_console_report_task_detail_get(string xml) : base(NodeName)
		{

			FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
		}
		/// <summary>
		/// Empty request for callers that fill in attributes through the setters.
		/// </summary>
		public RX_console_report_task_detail_get() : base(NodeName)
		{
		}
		
		/// <summary>
		/// Each member's name is the XML attribute name that the accessors below pass to
		/// GetAttribute and SetAttribute.
		/// </summary>
		public enum AttributeKey
		{
			id,
			dataagent_id,
			agent_id,
			dataset_id,
			task_id,
			filestatus,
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
			startindex,
			count
		}
		public static string NodeName { get { return "console_report_task_detail_get"; } }

		/// <summary>
		/// String setters call value.ToString(), so the value assigned must not be null.
		/// </summary>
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
		/// Output format, delivery method and file status are kept as integers. Reading one throws
		/// FormatException when its text is not a whole number.
		/// </summary>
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

		public Int32 P_filestatus
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.filestatus.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.filestatus.ToString(), value.ToString());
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

		/// <summary>
		/// Start of the paging window. Like count below, it parses on each read and throws when the
		/// stored text is not an integer.
		/// </summary>
		public Int32 P_startindex
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.startindex.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.startindex.ToString(), value.ToString());
			}
		}

		public Int32 P_count
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.count.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.count.ToString(), value.ToString());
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

		public String P_agent_id
		{
			get
			{
				return GetAttribute(AttributeKey.agent_id.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.agent_id.ToString(), value.ToString());
			}
		}

		public String P_dataset_id
		{
			get
			{
				return GetAttribute(AttributeKey.dataset_id.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.dataset_id.ToString(), value.ToString());
			}
		}

		public String P_task_id
		{
			get
			{
				return GetAttribute(AttributeKey.task_id.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.task_id.ToString(), value.ToString());
			}
		}

		

	}
}
