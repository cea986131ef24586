/*
 * Holds one task row of a console report as named XML attributes kept by the RX_base base class,
 * and turns that raw text into typed values and display strings. fromXml2List finds every
 * console_report_task element in an XML string and builds one object per element through the
 * navigator constructor. That constructor copies in the attributes whose names match AttributeKey.
 * Each P_ property reads or writes its attribute by the enum member's name and parses numbers and
 * dates on every get, so a value set later is seen at once. The *String properties and P_Progress
 * build their text from those typed getters.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using RSConstants;
namespace QuariTix
{
	[Serializable]
	public class RX_console_report_task : RX_base

	{
		/// <summary>
		/// Builds one row from the element the navigator points at. The enum names are passed as
		/// the list of attribute names to look for. An element with no attributes skips parsing and
		/// leaves only the node name.
		/// </summary>
		public RX_console_report_task(XPathNavigator nv) : base(NodeName)
		{

			if (nv.HasAttributes)
			{
				ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
			}
		}

		/// <summary>
		/// Builds the row from an XML string instead, and hands the same list of attribute names to
		/// the base class's FromXml.
		/// </summary>
		public RX_console_report_task(string xml) : base(NodeName)
		{
			FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
		}

		/// <summary>
		/// Each member's name is the exact XML attribute name, because every accessor uses
		/// AttributeKey.X.ToString() as the key. Renaming a member renames the attribute that is
		/// read and written. A new attribute must be added here before the constructors pick it up.
		/// </summary>
		public enum AttributeKey
		{
			col_seqno,
			col_task_id,
			col_tasktype,
			col_dataserver,
			col_community,
			col_dataagent,
			col_dataset,
			col_agent,
			col_agenttype,
			col_agenttype_name,
			col_platform,
			col_sched,
			col_user,
			col_taskstate,
			col_starttime,
			col_endtime,
			col_totaltransmitsize,
			col_totalfileerrorcount,
			col_totalprocessedobjects,
			col_totalprocessedsize,
			col_totalobjects,
			col_totalsize,
			col_datasetsize,
			col_datasetobjects,
			col_newobjects,
			col_newsize,
			col_priority,
			col_port,
			col_thruput,
			col_errorcode
		}
		/// <summary>
		/// Element name, used both for the base constructor and for the XPath search in
		/// fromXml2List.
		/// </summary>
		public static string NodeName { get { return "console_report_task"; } }


		/// <summary>
		/// Returns null, not an empty list, when the XML holds no console_report_task element, so
		/// callers must check for null. LoadXml throws XmlException on malformed text.
		/// </summary>
		public static List<RX_console_report_task> fromXml2List(string xml)
		{
			List<RX_console_report_task> retList = null;
			XmlDocument doc = new XmlDocument ();
			doc.LoadXml (xml);
			XPathNavigator nv = doc.CreateNavigator ();
			// The leading // matches elements at any depth, so rows nested under any wrapper
			// element are found, in document order.
			string xPath = "//" + NodeName;
			XPathNodeIterator nvit = nv.Select (xPath);
			// With zero matches the list is never created, which is why the result can be null.
			if (nvit.Count > 0) {
				retList = new List<RX_console_report_task>();
				while (nvit.MoveNext ()) {
					// Current is the navigator positioned on the matched element, and the
					// constructor reads its attributes from there.
					retList.Add(new RX_console_report_task (nvit.Current));
				}
			}
			return retList;
		}

		/// <summary>
		/// Prefers the agent type name. When that attribute is null or empty, it falls back to the
		/// agent attribute's text instead.
		/// </summary>
		public String P_AgentTypeString
		{
			get
			{
				if (String.IsNullOrEmpty(P_col_agenttype_name))
					return P_col_agent; else
					return P_col_agenttype_name;
			}
		}

		/// <summary>
		/// Maps the numeric task type to an RSC_tasktype member name by comparing it with each
		/// listed member's int value in turn. Reading it goes through P_col_tasktype, so it throws
		/// just as that getter does when the stored text is not an integer.
		/// </summary>
		public String P_TaskTypeString
		{
			get
			{
				if (P_col_tasktype == (int)RSConstants.RSC_tasktype.BACKUP)
					return RSConstants.RSC_tasktype.BACKUP.ToString();
				if (P_col_tasktype == (int)RSConstants.RSC_tasktype.BACKUP_FULL)
					return RSConstants.RSC_tasktype.BACKUP_FULL.ToString();
				if (P_col_tasktype == (int)RSConstants.RSC_tasktype.CLONE_ARCHIVEFILE)
					return RSConstants.RSC_tasktype.CLONE_ARCHIVEFILE.ToString();
				if (P_col_tasktype == (int)RSConstants.RSC_tasktype.RESTORE)
					return RSC_tasktype.RESTORE.ToString();
				if (P_col_tasktype == (int)RSConstants.RSC_tasktype.VERIFY)
					return RSConstants.RSC_tasktype.VERIFY.ToString();
				if (P_col_tasktype == (int)RSConstants.RSC_tasktype.VERIFY_ONLINE)
					return RSConstants.RSC_tasktype.VERIFY_ONLINE.ToString();
				if (P_col_tasktype == (int)RSConstants.RSC_tasktype.VERIFY_ARCHIVEFILE)
					return RSConstants.RSC_tasktype.VERIFY.ToString();
				if (P_col_tasktype == (int)RSConstants.RSC_tasktype.BACKUP_SYNTHETIC)
					return RSConstants.RSC_tasktype.BACKUP_SYNTHETIC.ToString();
				if (P_col_tasktype == (int)RSConstants.RSC_tasktype.PERMISSION_SCAN)
					return RSConstants.RSC_tasktype.PERMISSION_SCAN.ToString();
				if (P_col_tasktype == (int)RSConstants.RSC_tasktype.PERMISSION_APPLY)
					return RSConstants.RSC_tasktype.PERMISSION_APPLY.ToString();
				if (P_col_tasktype == (int)RSConstants.RSC_tasktype.SCHEMA_REPLICATOR)
					return RSConstants.RSC_tasktype.SCHEMA_REPLICATOR.ToString();
			    if (P_col_tasktype == (int)RSConstants.RSC_tasktype.REPOSITORY_COPY)
			        return RSConstants.RSC_tasktype.REPOSITORY_COPY.ToString();
				// Any code not matched above, including a number outside RSC_tasktype, gives the
				// NA name.
				return RSConstants.RSC_tasktype.NA.ToString();

			}
		}
        /// <summary>
        /// Processed bytes as a percentage of total bytes, returned as text such as "25%". Integer
        /// division truncates: 250 of 1000 gives 25, and 999 of 1000 gives 99, not 100.
        /// </summary>
        public string P_Progress
        {
            get
            {
                Int64 processed = P_col_totalprocessedsize;
                Int64 totalBytes = P_col_totalsize;
                // A total of zero or less gives "n/a". This also keeps the division from running
                // with a zero divisor.
                if (totalBytes > 0)
                {
                    int perc = (int)(100 * processed / totalBytes);
                    // Clamps the result into 0..100. For example, 1500 processed of a 1000 total
                    // computes 150 and shows 100%, and a negative processed count shows 0%.
                    if (perc > 100)
                        perc = 100;
                    if (perc <= 0)
                        perc = 0;
                    if (totalBytes == processed)
                        perc = 100;
                    return perc.ToString() + "%";
                }
                else
                    return "n/a";
            }
        }
        /// <summary>
        /// Integer getters like this one parse on every read and throw FormatException when the
        /// attribute text is not a whole number. Setters store the value's ToString() form.
        /// </summary>
        public Int32 P_col_seqno
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.col_seqno.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_seqno.ToString(), value.ToString());
			}
		}

		public String P_col_task_id
		{
			get
			{
				return GetAttribute(AttributeKey.col_task_id.ToString());
			}
			set
			{
				// String setters call value.ToString(), so the value assigned must not be null.
				SetAttribute(AttributeKey.col_task_id.ToString(), value.ToString());
			}
		}

		/// <summary>
		/// Raw numeric code that P_TaskTypeString translates into a name.
		/// </summary>
		public Int32 P_col_tasktype
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.col_tasktype.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_tasktype.ToString(), value.ToString());
			}
		}
		public String P_col_dataserver
		{
			get
			{
				return GetAttribute(AttributeKey.col_dataserver.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.col_dataserver.ToString(), value.ToString());
			}
		}

		public String P_col_community
		{
			get
			{
				return GetAttribute(AttributeKey.col_community.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.col_community.ToString(), value.ToString());
			}
		}

		public String P_col_dataagent
		{
			get
			{
				return GetAttribute(AttributeKey.col_dataagent.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.col_dataagent.ToString(), value.ToString());
			}
		}

		public String P_col_dataset
		{
			get
			{
				return GetAttribute(AttributeKey.col_dataset.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.col_dataset.ToString(), value.ToString());
			}
		}

		public String P_col_agent
		{
			get
			{
				return GetAttribute(AttributeKey.col_agent.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.col_agent.ToString(), value.ToString());
			}
		}
		public Int32 P_col_agenttype
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.col_agenttype.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_agenttype.ToString(), value.ToString());
			}
		}

		public String P_col_agenttype_name
		{
			get
			{
				return GetAttribute(AttributeKey.col_agenttype_name.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.col_agenttype_name.ToString(), value.ToString());
			}
		}

		public Int32 P_col_platform
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.col_platform.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_platform.ToString(), value.ToString());
			}
		}

		public String P_col_sched
		{
			get
			{
				return GetAttribute(AttributeKey.col_sched.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.col_sched.ToString(), value.ToString());
			}
		}

		public String P_col_user
		{
			get
			{
				return GetAttribute(AttributeKey.col_user.ToString());
			}
			set
			{
                // Unlike the other setters, this one stores RX_base.FormatXml's result rather than
                // the raw user text.
                SetAttribute(AttributeKey.col_user.ToString(), RX_base.FormatXml(value.ToString()));
            }
		}

		/// <summary>
		/// Same pattern as P_TaskTypeString: the numeric state is compared with each listed
		/// RSC_taskstate value, and any unlisted code gives NA.
		/// </summary>
		public string P_TaskStateString
		{
			get
			{
				if (P_col_taskstate == (int)RSC_taskstate.COMPLETED)
					return RSC_taskstate.COMPLETED.ToString();
				if (P_col_taskstate == (int)RSC_taskstate.COMPLETED_WITH_ERROR)
					return RSC_taskstate.COMPLETED_WITH_ERROR.ToString();
				if (P_col_taskstate == (int)RSC_taskstate.WAITING)
					return RSC_taskstate.WAITING.ToString();
				if (P_col_taskstate == (int)RSC_taskstate.INITIALIZING)
					return RSC_taskstate.INITIALIZING.ToString();
				if (P_col_taskstate == (int)RSC_taskstate.RUNNING)
					return RSC_taskstate.RUNNING.ToString();
				if (P_col_taskstate == (int)RSC_taskstate.QUEUED)
					return RSC_taskstate.QUEUED.ToString();
				if (P_col_taskstate == (int)RSC_taskstate.PAUSED)
					return RSC_taskstate.PAUSED.ToString();
				if (P_col_taskstate == (int)RSC_taskstate.STOPPED)
					return RSC_taskstate.STOPPED.ToString();
				if (P_col_taskstate == (int)RSC_taskstate.STOPPING)
					return RSC_taskstate.STOPPING.ToString();
				if (P_col_taskstate == (int)RSC_taskstate.PAUSING)
					return RSC_taskstate.PAUSING.ToString();
				if (P_col_taskstate == (int)RSC_taskstate.SCHEDULED)
					return RSC_taskstate.SCHEDULED.ToString();
				return RSC_taskstate.NA.ToString();
			}
		}
        /// <summary>
        /// Raw state code behind P_TaskStateString. It throws when the text is not an integer.
        /// </summary>
        public Int32 P_col_taskstate
        {
            get
            {
                return Int32.Parse(GetAttribute(AttributeKey.col_taskstate.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.col_taskstate.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// A missing or unparseable start time gives DateTime.MinValue, because TryParse sets its
        /// out value to MinValue on failure. Parsing uses the current culture, and the setter also
        /// writes the current culture's format, so both must run under the same culture to
        /// round-trip.
        /// </summary>
        public DateTime P_col_starttime
		{
			get
			{
				DateTime retVal = DateTime.MinValue;
				DateTime.TryParse(GetAttribute(AttributeKey.col_starttime.ToString()), out retVal);
				return retVal;
			}
			set
			{
				SetAttribute(AttributeKey.col_starttime.ToString(), value.ToString());
			}
		}
		
		/// <summary>
		/// Display form of the end time: an empty string when the attribute is missing or
		/// unparseable, or parses to MinValue, and otherwise DateTime.ToString() in the current
		/// culture.
		/// </summary>
		public String P_col_endtimeString
		{
			get
			{
				DateTime dt = DateTime.MinValue;
				DateTime.TryParse(GetAttribute(AttributeKey.col_endtime.ToString()), out dt);
				if (dt == DateTime.MinValue)
					return "";
				return dt.ToString();
			}
		}

		/// <summary>
		/// Unlike P_col_endtimeString, this returns DateTime.MinValue itself for a missing or
		/// unparseable end time.
		/// </summary>
		public DateTime P_col_endtime
		{
			get
			{
				DateTime retVal = DateTime.MinValue;
				DateTime.TryParse(GetAttribute(AttributeKey.col_endtime.ToString()), out retVal);
				return retVal;
			}
			set
			{
				SetAttribute(AttributeKey.col_endtime.ToString(), value.ToString());
			}
		}

		public Int64 P_col_totalprocessedobjects
		{
			get
			{
				return Int64.Parse(GetAttribute(AttributeKey.col_totalprocessedobjects.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_totalprocessedobjects.ToString(), value.ToString());
			}
		}

		/// <summary>
		/// Numerator of P_Progress. Together with P_col_totalsize, it also feeds the formatted size
		/// strings.
		/// </summary>
		public Int64 P_col_totalprocessedsize
		{
			get
			{
				return Int64.Parse(GetAttribute(AttributeKey.col_totalprocessedsize.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_totalprocessedsize.ToString(), value.ToString());
			}
		}

		/// <summary>
		/// Readable size text built by the base class's FormatBytes from the parsed byte count. The
		/// other *String size properties follow the same pattern.
		/// </summary>
		public String P_col_totalprocessedsizeString
		{
			get
			{
				return FormatBytes(P_col_totalprocessedsize);
			}
		}

		public Int64 P_col_totalobjects
		{
			get
			{
				return Int64.Parse(GetAttribute(AttributeKey.col_totalobjects.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_totalobjects.ToString(), value.ToString());
			}
		}

		/// <summary>
		/// Denominator of P_Progress. A value of zero or less makes that property show "n/a".
		/// </summary>
		public Int64 P_col_totalsize
		{
			get
			{
				return Int64.Parse(GetAttribute(AttributeKey.col_totalsize.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_totalsize.ToString(), value.ToString());
			}
		}

		public String P_col_totalsizeString
		{
			get
			{
				return FormatBytes(P_col_totalsize);
			}
		}

        /// <summary>
        /// The dataset and new-object properties drop the col_ prefix in their names but still read
        /// and write col_ attributes.
        /// </summary>
        public Int64 P_datasetsize
        {
            get
            {
                return Int64.Parse(GetAttribute(AttributeKey.col_datasetsize.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.col_datasetsize.ToString(), value.ToString());
            }
        }

        public String P_datasetsizeString
        {
            get
            {
                return FormatBytes(P_datasetsize);
            }
        }
        public Int64 P_datasetobjects
        {
            get
            {
                return Int64.Parse(GetAttribute(AttributeKey.col_datasetobjects.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.col_datasetobjects.ToString(), value.ToString());
            }
        }
        public Int64 P_newobjects
        {
            get
            {
                return Int64.Parse(GetAttribute(AttributeKey.col_newobjects.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.col_newobjects.ToString(), value.ToString());
            }
        }

        public Int64 P_newsize
        {
            get
            {
                return Int64.Parse(GetAttribute(AttributeKey.col_newsize.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.col_newsize.ToString(), value.ToString());
            }
        }

        public String P_newsizeString
        {
            get
            {
                return FormatBytes(P_newsize);
            }
        }

        public Int32 P_col_priority
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.col_priority.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_priority.ToString(), value.ToString());
			}
		}

		public Int32 P_col_port
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.col_port.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_port.ToString(), value.ToString());
			}
		}

		/// <summary>
		/// Maps to col_totaltransmitsize despite the shorter property name. P_totalfileerrorcount
		/// below is mapped the same way.
		/// </summary>
		public Int64 P_totaltransmitsize
		{
			get
			{
				return Int64.Parse(GetAttribute(AttributeKey.col_totaltransmitsize.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_totaltransmitsize.ToString(), value.ToString());
			}
		}

		public String P_totaltransmitsizeString
		{
			get
			{
				return FormatBytes(P_totaltransmitsize);
			}
		}

		public Int64 P_totalfileerrorcount
		{
			get
			{
				return Int64.Parse(GetAttribute(AttributeKey.col_totalfileerrorcount.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_totalfileerrorcount.ToString(), value.ToString());
			}
		}

		/// <summary>
		/// Error code, stored as an integer and parsed on each read.
		/// </summary>
		public Int32 P_col_errorcode
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.col_errorcode.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_errorcode.ToString(), value.ToString());
			}
		}
	}
}
