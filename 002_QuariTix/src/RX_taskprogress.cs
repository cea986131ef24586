/*
 * Models a taskprogress element with typed accessors for its attributes, built empty or from a
 * navigator node. fromXml2List collects every taskprogress element in an XML string and orders
 * them by numeric ctime, smallest first, which is the reverse of the task and taskhistory lists.
 * Getters re-parse the stored text on each read; the int and DateTime getters throw when it is
 * missing or not numeric.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using RSConstants;

namespace QuariTix
{
    public class RX_taskprogress : RX_base
    {
        public RX_taskprogress() : base(NodeName)
        {

        }

        /// <summary>
        /// Parses attributes only when the node has any, using the AttributeKey names as attribute
        /// names.
        /// </summary>
        public RX_taskprogress(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Element name passed to the base constructor and used as the XPath step in fromXml2List.
        /// </summary>
        public static string NodeName => "taskprogress";

        /// <summary>
        /// Member names are the attribute names used both for parsing and by every accessor, so
        /// renaming one changes the attribute read and written.
        /// </summary>
        public enum AttributeKey
        {
            id,
            task_id,
            object_category,
            object_fullname,
            taskstate_id,
            errorcode,
            ctime
        }

        /// <summary>
        /// Returns null when no element matches. Otherwise it sorts ascending by ctime, so ctime
        /// values 300, 100, 200 come back as 100, 200, 300.
        /// </summary>
        public static List<RX_taskprogress> fromXml2List(string xml)
        {
            List<RX_taskprogress> objList = null;
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.LoadXml(xml);
            var navigator = xmldoc.CreateNavigator();
            XPathExpression expr = xmldoc.CreateNavigator().Compile("//" + NodeName);
            // Ascending order is the one difference from RX_task.fromXml2List; flipping it
            // reverses the list callers receive.
            expr.AddSort("@" + AttributeKey.ctime.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Number);
            XPathNodeIterator node = navigator.Select(expr);
            if (node.Count > 0)
            {
                objList = new List<RX_taskprogress>();
                while (node.MoveNext())
                {
                    objList.Add(new RX_taskprogress(node.Current));
                }
            }
            return objList;
        }

        /// <summary>
        /// These string setters call value.ToString(), so assigning null throws
        /// NullReferenceException before SetAttribute is reached.
        /// </summary>
        public string P_id
        {
            get { return GetAttribute(AttributeKey.id.ToString()); }
            set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }

        public string P_task_id
        {
            get { return GetAttribute(AttributeKey.task_id.ToString()); }
            set { SetAttribute(AttributeKey.task_id.ToString(), value.ToString()); }
        }

        public string P_object_category
        {
            get { return GetAttribute(AttributeKey.object_category.ToString()); }
            set { SetAttribute(AttributeKey.object_category.ToString(), value.ToString()); }
        }

        public string P_object_fullname
        {
            get { return GetAttribute(AttributeKey.object_fullname.ToString()); }
            set { SetAttribute(AttributeKey.object_fullname.ToString(), value.ToString()); }
        }

        public int P_taskstate_id
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.taskstate_id.ToString())); }
            set { SetAttribute(AttributeKey.taskstate_id.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Maps taskstate_id to the name of the first RSC_taskstate member it equals, or
        /// TS_UNKNOWN. Unlike RX_task.P_taskstateString, TS_RUNNING is reported as is, with no
        /// taskphase check.
        /// </summary>
        public string P_taskstateString
        {
            get
            {
                // Int32.Parse throws on missing or non-numeric text, so only a numeric value that
                // matches no constant reaches TS_UNKNOWN.
                int tstate = Int32.Parse(GetAttribute(AttributeKey.taskstate_id.ToString()));
                if (tstate == (int)RSC_taskstate.TS_PART_COMPLETED)
                    return RSC_taskstate.TS_PART_COMPLETED.ToString();
                else if (tstate == (int)RSC_taskstate.TS_PART_FAILED)
                    return RSC_taskstate.TS_PART_FAILED.ToString();
                else if (tstate == (int)RSC_taskstate.TS_PART_STOPPED)
                    return RSC_taskstate.TS_PART_STOPPED.ToString();
                else if (tstate == (int)RSC_taskstate.TS_PART_SUSPENDED)
                    return RSC_taskstate.TS_PART_SUSPENDED.ToString();
                else if (tstate == (int)RSC_taskstate.TS_WARNING)
                    return RSC_taskstate.TS_WARNING.ToString();
                else if (tstate == (int)RSC_taskstate.TS_RUNNING)
                    return RSC_taskstate.TS_RUNNING.ToString();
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
        /// <summary>
        /// Strict Int32.Parse: a missing or non-integer errorcode throws.
        /// </summary>
        public int P_errorcode
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.errorcode.ToString())); }
            set { SetAttribute(AttributeKey.errorcode.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Throws on non-numeric ctime and maps 0 or less to DateTime.MinValue; the setter writes 0
        /// for MinValue, so it round-trips.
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

    }
}
