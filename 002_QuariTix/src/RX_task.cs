/*
 * Models a task element as named XML attributes, read and written through the base class's
 * GetAttribute and SetAttribute. Typed properties convert that text to numbers, dates and display
 * strings on each access. An instance comes from a single navigator node, from a whole XML string,
 * or from fromXml2List, which collects every task element in a document, largest ctime first.
 * Nothing is cached: each getter re-reads and re-parses its attribute, and each setter writes text
 * back. Numeric getters differ in strictness: some use Parse and throw on missing or bad text,
 * while others use TryParse and fall back to 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using RSConstants;

namespace QuariTix
{
    /// <summary>
    /// Marked for runtime serialization; serializing an instance also requires RX_base to be
    /// serializable.
    /// </summary>
    [Serializable]
    public class RX_task : RX_base
    {
        /// <summary>
        /// Element name given to the base constructor and used as the XPath step in fromXml2List;
        /// changing it changes which elements are matched.
        /// </summary>
        public static string NodeName => "task";

        /// <summary>
        /// Member names are used verbatim as attribute names, both in parsing (via Enum.GetNames)
        /// and in every property accessor (via ToString). Renaming a member therefore changes which
        /// XML attribute is read and written. The full name list is what the constructors hand to
        /// ParseAttributes and FromXml.
        /// </summary>
        public enum AttributeKey
        {
            id,
            number,
            tasktype_id,
            backuptype,
            taskphase_id,
            cloud_id,
            dataserver_id,
            dataagent_id,
            dataset_id,
            agent_id,
            agenttype_id,
            sched_id,
            user_id,
            platform,
            taskstate_id,
            errorcode,
            ctime,
            transmitSize,
            procObjects,
            procSize,
            totalObjects,
            totalSize,
            datasetsize,
            datasetobjects,
            newobjects,
            newsize,
            priority,
            port,
            thruput,
            hostname,
            host_port,
            ack,
            lastUpdateTime,
            pingCount,
            resumeCount,
            dataagent_hostname,
            dataagent_port,
            dataserver_hostname,
            dataserver_port,
            dataset_name,
            dataset_backupmode,
            username,
            mountpath_name,
            starttime,
            endtime,
            exename,
            arguments,
            pid,
            fileerrorcount,
            kill_user_id,
            community_id,
            community_name,
            localbackuptime
        }

        /// <summary>
        /// Each member is a distinct bit, so values can be OR-ed together and tested with a mask;
        /// for example, Offline | NotExist is 8 + 16 = 24.
        /// </summary>
        public enum attrValue
        {
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16,
            IsFolder = 32,
            NotResponsive = 64
        }


        /// <summary>
        /// Creates a task with no attributes parsed; values come only from the setters.
        /// </summary>
        public RX_task() : base(NodeName)
        {
        }

        /// <summary>
        /// Reads the attributes of the node the navigator is positioned on; a node without
        /// attributes leaves the instance empty and ParseAttributes is not called.
        /// </summary>
        public RX_task(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Parses a complete XML string through the base class's FromXml, using the same attribute
        /// name list as the navigator constructor.
        /// </summary>
        public RX_task(string xml) : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        /// <summary>
        /// Loads the whole string, matches every task element at any depth, and returns them sorted
        /// by numeric ctime, largest first; for example, ctime values 100, 300, 200 come back as
        /// 300, 200, 100. Returns null, not an empty list, when no task element exists, so callers
        /// must check for null. Malformed XML makes LoadXml throw an XmlException.
        /// </summary>
        public static List<RX_task> fromXml2List(string xml)
        {
            List<RX_task> taskList = null;
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.LoadXml(xml);
            var navigator = xmldoc.CreateNavigator();
            XPathExpression expr = xmldoc.CreateNavigator().Compile("//" + NodeName);
            // XmlDataType.Number compares ctime as numbers rather than text, so 1000 sorts ahead
            // of 999 in this descending order.
            expr.AddSort("@" + AttributeKey.ctime.ToString(), XmlSortOrder.Descending, XmlCaseOrder.None, "", XmlDataType.Number);
            XPathNodeIterator node = navigator.Select(expr);
            // Count does not advance the iterator, so the MoveNext loop below still visits every
            // matched node.
            if (node.Count > 0)
            {
                taskList = new List<RX_task>();
                while (node.MoveNext())
                {
                    taskList.Add(new RX_task(node.Current));
                }
            }
            return taskList;
        }

        public string P_id
        {
            get { return GetAttribute(AttributeKey.id.ToString()); }
            set { SetAttribute(AttributeKey.id.ToString(), value); }
        }

        /// <summary>
        /// Like the other int and long getters that call Parse directly, this throws
        /// (ArgumentNullException, FormatException or OverflowException) when the stored text is
        /// null or not a valid integer; the setter stores the decimal text.
        /// </summary>
        public int P_number
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.number.ToString())); }
            set { SetAttribute(AttributeKey.number.ToString(), value.ToString()); }
        }

        public int P_tasktype_id
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.tasktype_id.ToString())); }
            set { SetAttribute(AttributeKey.tasktype_id.ToString(), value.ToString()); }
        }

        public int P_taskphase_id
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.taskphase_id.ToString())); }
            set { SetAttribute(AttributeKey.taskphase_id.ToString(), value.ToString()); }
        }

        public string P_cloud_id
        {
            get { return GetAttribute(AttributeKey.cloud_id.ToString()); }
            set { SetAttribute(AttributeKey.cloud_id.ToString(), value); }
        }

        public string P_dataserver_id
        {
            get { return GetAttribute(AttributeKey.dataserver_id.ToString()); }
            set { SetAttribute(AttributeKey.dataserver_id.ToString(), value); }
        }

        public string P_dataagent_id
        {
            get { return GetAttribute(AttributeKey.dataagent_id.ToString()); }
            set { SetAttribute(AttributeKey.dataagent_id.ToString(), value); }
        }

        public string P_dataset_id
        {
            get { return GetAttribute(AttributeKey.dataset_id.ToString()); }
            set { SetAttribute(AttributeKey.dataset_id.ToString(), value); }
        }

        public string P_agent_id
        {
            get { return GetAttribute(AttributeKey.agent_id.ToString()); }
            set { SetAttribute(AttributeKey.agent_id.ToString(), value); }
        }

        public int P_agenttype_id
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.agenttype_id.ToString())); }
            set { SetAttribute(AttributeKey.agenttype_id.ToString(), value.ToString()); }
        }

        public string P_sched_id
        {
            get { return GetAttribute(AttributeKey.sched_id.ToString()); }
            set { SetAttribute(AttributeKey.sched_id.ToString(), value); }
        }


        public string P_user_id
        {
            get { return GetAttribute(AttributeKey.user_id.ToString()); }
            set { SetAttribute(AttributeKey.user_id.ToString(), value); }
        }


        public int P_platform
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.platform.ToString())); }
            set { SetAttribute(AttributeKey.platform.ToString(), value.ToString()); }
        }

        public int P_taskstate_id
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.taskstate_id.ToString())); }
            set { SetAttribute(AttributeKey.taskstate_id.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Maps the numeric taskstate_id to the name of the first RSC_taskstate member it equals,
        /// returning TS_UNKNOWN when none match. Only the TS_RUNNING case consults taskphase_id: a
        /// running task whose phase is TP_PAUSING is reported as TS_PAUSING.
        /// </summary>
        public string P_taskstateString
        { 
            get { 
                // Int32.Parse throws on missing or non-numeric taskstate_id, so only a numeric
                // value that matches no constant reaches the TS_UNKNOWN fallback.
                int tstate = Int32.Parse(GetAttribute(AttributeKey.taskstate_id.ToString()));
                if (tstate == (int) RSC_taskstate.TS_PART_COMPLETED)
                    return RSC_taskstate.TS_PART_COMPLETED.ToString();
                else if (tstate == (int) RSC_taskstate.TS_PART_FAILED)
                    return RSC_taskstate.TS_PART_FAILED.ToString();
                else if (tstate == (int)RSC_taskstate.TS_PART_STOPPED)
                    return RSC_taskstate.TS_PART_STOPPED.ToString();
                else if (tstate == (int)RSC_taskstate.TS_PART_SUSPENDED)
                    return RSC_taskstate.TS_PART_SUSPENDED.ToString();
                else if (tstate == (int)RSC_taskstate.TS_WARNING)
                    return RSC_taskstate.TS_WARNING.ToString();
                else if (tstate == (int)RSC_taskstate.TS_RUNNING)
                {
                    // P_taskphase_id also uses Int32.Parse, so a running task without a valid
                    // taskphase_id throws here instead of reporting TS_RUNNING.
                    if (P_taskphase_id == (int)RSC_taskphase.TP_PAUSING)
                        return RSC_taskstate.TS_PAUSING.ToString();
                    else
                        return RSC_taskstate.TS_RUNNING.ToString();
                }
                else if (tstate == (int)RSC_taskstate.TS_PAUSING)
                    return RSC_taskstate.TS_PAUSING.ToString();
                else if (tstate == (int)RSC_taskstate.TS_COMPLETED)
                    return RSC_taskstate.TS_COMPLETED.ToString();
                else if (tstate == (int)RSC_taskstate.TS_STOPPED)
                    return RSC_taskstate.TS_STOPPED.ToString();
                else if (tstate == (int)RSC_taskstate.TS_PROCESSING)
                    return RSC_taskstate.TS_PROCESSING.ToString();
                else if (tstate == (int)RSC_taskstate.TS_FAILED)
                    return RSC_taskstate.TS_FAILED.ToString();
                else if (tstate == (int)RSC_taskstate.TS_SUSPENDED)
                    return RSC_taskstate.TS_SUSPENDED.ToString();
                else if (tstate == (int)RSC_taskstate.TS_BACKEDUP)
                    return RSC_taskstate.TS_BACKEDUP.ToString();
                else if (tstate == (int)RSC_taskstate.TS_PAUSED)
                    return RSC_taskstate.TS_PAUSED.ToString();
                else if (tstate == (int)RSC_taskstate.TS_CANCELLED)
                    return RSC_taskstate.TS_CANCELLED.ToString();
                else
                    return RSC_taskstate.TS_UNKNOWN.ToString(); 
            } 
        }
        public int P_errorcode
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.errorcode.ToString())); }
            set { SetAttribute(AttributeKey.errorcode.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Unlike P_ctime, a missing or unparsable endtime does not throw; any value of 0 or below
        /// yields an empty string. Positive values are converted by the base class's Parse and
        /// formatted by the DateTime's default ToString.
        /// </summary>
        public string P_endtime
        {
            get
            {
                string sval = GetAttribute(AttributeKey.endtime.ToString());
                double val = 0;
                // The TryParse result is ignored; on failure val is set to 0, which the next check
                // turns into an empty string.
                double.TryParse(sval, out val);
                if (val <=0 )
                    return "";
                return Parse(val).ToString();
            }
        }

        /// <summary>
        /// Same rules as P_endtime: a non-positive or unparsable starttime gives an empty string.
        /// </summary>
        public string P_starttime
        {
            get
            {
                string sval = GetAttribute(AttributeKey.starttime.ToString());
                double val = 0;
                double.TryParse(sval, out val);
                if (val <= 0)
                    return "";
                return Parse(val).ToString();
            }
        }


        /// <summary>
        /// Double.Parse throws on missing or non-numeric ctime; values of 0 or less read as
        /// DateTime.MinValue, and other values are converted by the base class's Parse.
        /// </summary>
        public DateTime P_ctime
        {
            get {
                double val = Double.Parse(GetAttribute(AttributeKey.ctime.ToString()));
                if (val <= 0)
                    return DateTime.MinValue;
                return Parse(val);
            }
            // Stores 0 for DateTime.MinValue and otherwise the ToUnixTimeStampMS result, so
            // MinValue round-trips through the getter's 0-or-below check.
            set {
                long val = 0;
                if (value != DateTime.MinValue)
                    val = ToUnixTimeStampMS(value);
                SetAttribute(AttributeKey.ctime.ToString(), val.ToString());
            }
        }

        /// <summary>
        /// Strict: Int64.Parse throws on null or invalid text, unlike P_procSize below.
        /// </summary>
        public long P_procObjects
        {
            get { return Int64.Parse(GetAttribute(AttributeKey.procObjects.ToString())); }
            set { SetAttribute(AttributeKey.procObjects.ToString(), value.ToString()); }
        }

        
        /// <summary>
        /// Lenient: null or unparsable text yields 0 rather than an exception, so an absent
        /// procSize reads as 0.
        /// </summary>
        public long P_procSize
        {
            get 
            { 
                string val = GetAttribute(AttributeKey.procSize.ToString());
                Int64 lval = 0;
                Int64.TryParse(val, out lval);
                return lval;
            }
            set { SetAttribute(AttributeKey.procSize.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Returns an empty string only for a parsed negative size; unparsable text has already
        /// become 0 and is formatted. For example, "-1" gives "" while "abc" is formatted as 0
        /// bytes.
        /// </summary>
        public string P_procSizeString
        {
            get { if (P_procSize < 0) return ""; else return FormatBytes(P_procSize); }
        }

        /// <summary>
        /// Same lenient parsing as P_procSize: bad or missing text reads as 0.
        /// </summary>
        public long P_transmitSize
        {
            get
            {
                string val = GetAttribute(AttributeKey.transmitSize.ToString());
                Int64 lval = 0;
                Int64.TryParse(val, out lval);
                return lval;
            }
            set { SetAttribute(AttributeKey.transmitSize.ToString(), value.ToString()); }
        }

        public string P_transmitSizeString
        {
            get { if (P_transmitSize < 0) return ""; else return FormatBytes(P_transmitSize); }
        }

        public long P_totalObjects
        {
            get { return Int64.Parse(GetAttribute(AttributeKey.totalObjects.ToString())); }
            set { SetAttribute(AttributeKey.totalObjects.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Lenient like P_procSize; the matching RX_taskhistory getter throws instead.
        /// </summary>
        public long P_totalSize
        {
            get
            {
                string val = GetAttribute(AttributeKey.totalSize.ToString());
                Int64 lval = 0;
                Int64.TryParse(val, out lval);
                return lval;
            }
            set { SetAttribute(AttributeKey.totalSize.ToString(), value.ToString()); }
        }

        public string P_totalSizeString
        {
            get { if (P_totalSize < 0) return ""; else return FormatBytes(P_totalSize); }
        }

        public int P_priority
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.priority.ToString())); }
            set { SetAttribute(AttributeKey.priority.ToString(), value.ToString()); }
        }

        public int P_port
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.port.ToString())); }
            set { SetAttribute(AttributeKey.port.ToString(), value.ToString()); }
        }

        public int P_thruput
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.thruput.ToString())); }
            set { SetAttribute(AttributeKey.thruput.ToString(), value.ToString()); }
        }

        public long P_datasetobjects
        {
            get { return Int64.Parse(GetAttribute(AttributeKey.datasetobjects.ToString())); }
            set { SetAttribute(AttributeKey.datasetobjects.ToString(), value.ToString()); }
        }
        /// <summary>
        /// Strict Int64.Parse: missing or bad datasetsize throws.
        /// </summary>
        public long P_datasetsize
        {
            get { return Int64.Parse(GetAttribute(AttributeKey.datasetsize.ToString())); }
            set { SetAttribute(AttributeKey.datasetsize.ToString(), value.ToString()); }
        }

        /// <summary>
        /// No negative check, unlike P_procSizeString; the parsed value goes straight to
        /// FormatBytes, and a bad datasetsize throws from Int64.Parse.
        /// </summary>
        public string P_datasetsizeString
        {
            get { return FormatBytes(P_datasetsize); }
        }

        public long P_newobjects
        {
            get { return Int64.Parse(GetAttribute(AttributeKey.newobjects.ToString())); }
            set { SetAttribute(AttributeKey.newobjects.ToString(), value.ToString()); }
        }
        public long P_newsize
        {
            get { return Int64.Parse(GetAttribute(AttributeKey.newsize.ToString())); }
            set { SetAttribute(AttributeKey.newsize.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Same as P_datasetsizeString: no negative check, and it throws when newsize is not a
        /// valid Int64.
        /// </summary>
        public string P_newsizeString
        {
            get { return FormatBytes(P_newsize); }
        }

    }
}
