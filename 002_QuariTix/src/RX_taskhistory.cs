/*
 * Models a taskhistory element as XML attributes accessed through RX_base, with typed properties
 * for a subset of them. An instance comes from a navigator node, an XML string, or fromXml2List,
 * which returns every taskhistory element in the document ordered by numeric ctime, largest first.
 * Getters parse on every read, and the numeric and date ones throw when the stored text is missing
 * or not a number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using RSConstants;

namespace QuariTix
{
    [Serializable]
    public class RX_taskhistory : RX_base
    {
        public static string NodeName => "taskhistory";

        /// <summary>
        /// Member names double as XML attribute names in parsing and in the accessors. Several,
        /// such as param or islocal, have no typed property in this class.
        /// </summary>
        public enum AttributeKey
        {
            task_id,
            number,
            tasktype_id,
            cloud_id,
            dataserver_id,
            dataagent_id,
            dataset_id,
            agent_id,
            agenttype_id,
            platform,
            sched_id,
            user_id,
            ctime,
            datasetsize,
            datasetobjects,
            newobjects,
            newsize,
            totalObjects,
            totalSize,
            priority,
            param,
            thruput,
            taskphase_id,
            taskstate_id,
            errorcode,
            fileerrorcount,
            port,
            lastupdatetime,
            procObjects,
            procSize,
            transmitSize,
            islocal,
            dataagent_hostname,
            dataserver_hostname,
            dataset_name,
            username,
            mountpath_name

        }

        /// <summary>
        /// Distinct bit values, combinable with bitwise OR; for example, Disabled | Offline is 1 +
        /// 8 = 9.
        /// </summary>
        public enum attrValue
        {
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16
        }

        public RX_taskhistory() : base(NodeName)
        {
        }

        /// <summary>
        /// Attributes are parsed only when the node has any; otherwise the instance stays empty.
        /// </summary>
        public RX_taskhistory(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_taskhistory(string xml) : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public string P_task_id
        {
            get { return GetAttribute(AttributeKey.task_id.ToString()); }
            set { SetAttribute(AttributeKey.task_id.ToString(), value); }
        }

        /// <summary>
        /// Double.Parse throws on missing or non-numeric ctime, and values of 0 or less read as
        /// DateTime.MinValue. The setter stores 0 for MinValue, so that sentinel round-trips.
        /// </summary>
        public DateTime P_ctime
        {
            get
            {
                double val = Double.Parse(GetAttribute(AttributeKey.ctime.ToString()));
                if (val <= 0)
                    return DateTime.MinValue;
                return Parse(val);
            }
            set
            {
                long val = 0;
                if (value != DateTime.MinValue)
                    val = ToUnixTimeStampMS(value);
                SetAttribute(AttributeKey.ctime.ToString(), val.ToString());
            }
        }

        /// <summary>
        /// Read-only, with the same conversion as P_ctime. XML attribute names are case-sensitive,
        /// so the all-lower-case lastupdatetime key does not match RX_task's lastUpdateTime.
        /// </summary>
        public DateTime P_lastupdatetime
        {
            get
            {
                double val = Double.Parse(GetAttribute(AttributeKey.lastupdatetime.ToString()));
                if (val <= 0)
                    return DateTime.MinValue;
                return Parse(val);
            }
        }

        public long P_totalObjects
        {
            get { return Int64.Parse(GetAttribute(AttributeKey.totalObjects.ToString())); }
            set { SetAttribute(AttributeKey.totalObjects.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Strict Int64.Parse, unlike RX_task's lenient totalSize getter: missing or bad text
        /// throws.
        /// </summary>
        public long P_totalSize
        {
            get { return Int64.Parse(GetAttribute(AttributeKey.totalSize.ToString())); }
            set { SetAttribute(AttributeKey.totalSize.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Formats without a negative check; any value Int64.Parse accepts is passed to
        /// FormatBytes.
        /// </summary>
        public string P_totalSizeString
        {
            get { return FormatBytes(P_totalSize); }
        }

        public long P_datasetobjects
        {
            get { return Int64.Parse(GetAttribute(AttributeKey.datasetobjects.ToString())); }
            set { SetAttribute(AttributeKey.datasetobjects.ToString(), value.ToString()); }
        }
        public long P_datasetsize
        {
            get { return Int64.Parse(GetAttribute(AttributeKey.datasetsize.ToString())); }
            set { SetAttribute(AttributeKey.datasetsize.ToString(), value.ToString()); }
        }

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

        public string P_newsizeString
        {
            get { return FormatBytes(P_newsize); }
        }

        public int P_thruput
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.thruput.ToString())); }
            set { SetAttribute(AttributeKey.thruput.ToString(), value.ToString()); }
        }

        public int P_taskstate_id
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.taskstate_id.ToString())); }
            set { SetAttribute(AttributeKey.taskstate_id.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Returns null when no taskhistory element exists. Otherwise it returns every match at any
        /// depth sorted by ctime descending; for example, 100, 300, 200 becomes 300, 200, 100.
        /// LoadXml throws XmlException on malformed input.
        /// </summary>
        public static List<RX_taskhistory> fromXml2List(string xml)
        {
            List<RX_taskhistory> taskList = null;
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.LoadXml(xml);
            var navigator = xmldoc.CreateNavigator();
            string xpath = "//" + NodeName;
            XPathExpression expr = navigator.Compile(xpath);
            // XmlDataType.Number sorts numerically, so 1000 comes before 99 here instead of after
            // it as text comparison would place it.
            expr.AddSort("@" + AttributeKey.ctime.ToString(), XmlSortOrder.Descending, XmlCaseOrder.None, "", XmlDataType.Number);
            XPathNodeIterator node = navigator.Select(expr);
            // Count does not move the iterator, so the loop still starts before the first node.
            if (node.Count > 0)
            {
                taskList = new List<RX_taskhistory>();
                while (node.MoveNext())
                {
                    taskList.Add(new RX_taskhistory(node.Current));
                }
            }
            return taskList;
        }
    }
}
