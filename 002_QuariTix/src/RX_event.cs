/*
 * Wraps one event XML element and exposes its attributes, mostly as text. It parses eventcode_id,
 * severity_id and attr as int and offers a DateTime view of ctime. P_attr feeds P_attrString,
 * which turns the attr bit flags into a single status word. P_ctime converts between the stored
 * millisecond number and DateTime through the base helpers Parse and ToUnixTimeStampMS.
 * fromXml2List builds one RX_event for each event element found anywhere in a document.
 */
using System.Collections.Generic;
using System;

namespace QuariTix
{
    // <event id="306" eventcode_id="1601" module_id="" user_id="3010" cloud_id="" dataserver_id="" dataagent_id="" agent_id="" task_id="" attr="1" ctime="1400017923.7235" param="Completed" />
    [System.Serializable()]
    public class RX_event : RX_base
    {
        /// <summary>
        /// module_id, cloud_id, param and community_id are parsed from XML but have no property in
        /// this class.
        /// </summary>
        public enum AttributeKey : int
        {
            id,
            eventcode_id,
            severity_id,
            module_id,
            user_id,
            cloud_id,
            dataserver_id,
            dataagent_id,
            agent_id,
            task_id,
            attr,
            ctime,
            param,
            dataagent_name,
            dataserver_name,
            username,
            description,
            community_id, // custom column
        }
        /// <summary>
        /// These are bit flags combined in attr. P_attrString tests them in its own order, not in
        /// value order.
        /// </summary>
        public enum attrValue : int
        {
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16

        }
        /// <summary>
        /// From Verbose up, each value is a power of two, so a mask such as 12 covers Warning and
        /// Error. Nothing in this class uses this enum.
        /// </summary>
        public enum severityValue : int
        {
            All = 0,
            Verbose = 1,
            Info = 2,
            Warning = 4, // bit value
            Error = 8,
            Critical = 16


        }
        public RX_event(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(System.Enum.GetNames(typeof(RX_event.AttributeKey)), nv);
        }
        public RX_event(string xml)
            : base(NodeName)
        {
            FromXml(xml, System.Enum.GetNames(typeof(RX_event.AttributeKey)));
        }
        public RX_event()
            : base(NodeName)
        {

        }

        public static string NodeName
        {
            get
            {
                return "event";
            }
        }
     
        /// <summary>
        /// Returns null when the document holds no event element.
        /// </summary>
        public static List<RX_event> fromXml2List(string xml)
        {
            List<RX_event> list = null;

            System.Xml.XmlDocument data = new System.Xml.XmlDocument();
            data.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = data.CreateNavigator();
            string nodepath = "//" + NodeName;

            System.Xml.XPath.XPathNodeIterator nodes = nv.Select(nodepath);
            if (nodes.Count > 0)
            {
                list = new List<RX_event>();

                while (nodes.MoveNext())
                {
                    list.Add(new RX_event(nodes.Current));
                }

            }
            return list;
        }


        public string P_id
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
        /// int.Parse throws unless the attribute holds integer text; the same holds for
        /// P_severity_id.
        /// </summary>
        public int P_eventcode_id
        {
            get
            {
                return int.Parse(GetAttribute(AttributeKey.eventcode_id.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.eventcode_id.ToString(), value.ToString());
            }
        }
        public int P_severity_id
        {
            get
            {
                return int.Parse(GetAttribute(AttributeKey.severity_id.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.severity_id.ToString(), value.ToString());
            }
        }
        public string P_user_id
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
        public string P_dataserver_id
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
        public string P_dataagent_id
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
        public string P_agent_id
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
        public string P_task_id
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
        /// <summary>
        /// int.Parse throws unless attr is integer text, and P_attrString inherits that.
        /// RX_exmbcontent_folder reads its attr with TryParse instead.
        /// </summary>
        public int P_attr
        {
            get
            {
                return int.Parse(GetAttribute(AttributeKey.attr.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.attr.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// Returns the first flag found in the order Offline, MarkForDelete, Disabled, Detached. So
        /// attr 9 (Disabled plus Offline) gives "Offline" and attr 5 (Disabled plus Detached) gives
        /// "Disabled". NotExist is never tested, so attr 16 alone, like attr 0, yields "Enabled".
        /// </summary>
        public string P_attrString
        {
            get
            {
                int iattr = P_attr;

                if ((iattr & (int)attrValue.Offline) > 0)
                    return attrValue.Offline.ToString();
                if ((iattr & (int)attrValue.MarkForDelete) > 0)
                    return attrValue.MarkForDelete.ToString();
                if ((iattr & (int)attrValue.Disabled) > 0)
                    return attrValue.Disabled.ToString();
                if ((iattr & (int)attrValue.Detached) > 0)
                    return attrValue.Detached.ToString();
                else
                    return "Enabled";
            }
        }
        /// <summary>
        /// ctime is read as Unix milliseconds; zero or less maps to DateTime.MinValue.
        /// </summary>
        public System.DateTime P_ctime
        {
            get
            {
                // The value is parsed as a double, so fractional text is accepted. Zero or less
                // never reaches the base Parse.
                double ctime = double.Parse(GetAttribute(AttributeKey.ctime.ToString()));

                if (ctime <= 0)
                    return System.DateTime.MinValue;
                else
                    return Parse(ctime);
            }
            set
            {
                // MinValue is written as "0", which the getter turns back into MinValue.
                long date = 0;
                if (value != System.DateTime.MinValue)
                    date = ToUnixTimeStampMS(value);
                SetAttribute(AttributeKey.ctime.ToString(), date.ToString());

            }
        }
        /// <summary>
        /// value.ToString() throws NullReferenceException on null, so this setter and the other
        /// string setters here reject null.
        /// </summary>
        public string P_description
        {
            get
            {
                return GetAttribute(AttributeKey.description.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.description.ToString(), value.ToString());
            }
        }

        public string P_dataagent_name
        {
            get
            {
                return GetAttribute(AttributeKey.dataagent_name.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.dataagent_name.ToString(), value.ToString());
            }
        }
        public string P_dataserver_name
        {
            get
            {
                return GetAttribute(AttributeKey.dataserver_name.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.dataserver_name.ToString(), value.ToString());
            }
        }
        public string P_username
        {
            get
            {
                return GetAttribute(AttributeKey.username.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.username.ToString(), value.ToString());
            }
        }
    }

}
