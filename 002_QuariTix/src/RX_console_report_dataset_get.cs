using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;

namespace QuariTix
{
    /// <summary>
    /// Action to query dataset list report from console
    /// 
    /// </summary> 
    public class RX_console_report_dataset_get : RX_base
    {
        /// <summary>
        /// Call constructor function RX_console_report_dataset_get
        /// 
        /// Input parameter:
        /// 
        /// 
        /// </summary>
        /// <param name="nv">xml data structure</param>
        public RX_console_report_dataset_get(XPathNavigator nv)
            : base(NodeName)
        {
            // Parse attributes values in RX_console_report_dataset_get xml segment
            if (nv.HasAttributes)
            {
                // Parsing uses the names in AttributeKey, so an attribute not listed there is lost
                // on the round trip.
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Call constructor function RX_console_report_dataset_get
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="xml">xml string</param>
        public RX_console_report_dataset_get(String xml)
            : base(NodeName)
        {
            // Parse attributes values in RX_console_report_dataset_get xml segment
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        /// <summary>
        /// Call constructor function RX_console_report_dataset_get
        /// 
        /// Input parameter:
        /// 
        /// None
        /// </summary>
        public RX_console_report_dataset_get()
            : base(NodeName)
        {
        }

        /// <summary>
        /// item name which QuariTix constructor RX_console_report_dataset_get is interested in
        /// </summary>
        public static String NodeName { get { return "console_report_dataset_get"; } }

        /// <summary>
        /// Convert xml rep from catalog server into a list of RX_console_report_dataset_get objects
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="xml">xml string</param>
        /// <returns>list of RX_console_report_dataset_get objects</returns>
        public static List<RX_console_report_dataset_get> fromXml2List(string xml)
        {
            // Stays null when no element matches; callers must check for null.
            List<RX_console_report_dataset_get> list = null;

            // load xml into memory
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Entity resolution is off, so DTD references in the text are not fetched; bad XML
            // throws.
            doc.LoadXml(xml);

            // point to the root node
            XPathNavigator nav = doc.CreateNavigator();

            // find certain definitions
            string item = "//" + NodeName;
            XPathNodeIterator it = nav.Select(item);
            if (it.Count > 0)
            {
                list = new List<RX_console_report_dataset_get>();

                while (it.MoveNext())
                {
                    list.Add(new RX_console_report_dataset_get(it.Current));
                }
            }

            return list;
        }


        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset_get id value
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
            get { return GetAttribute(RX_console_report_dataset_get.AttributeKey.id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_dataset_get.AttributeKey.id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset_get dataagent_id value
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
            // Returns whatever GetAttribute gives for an unset key; no conversion is done for
            // string fields.
            get { return GetAttribute(RX_console_report_dataset_get.AttributeKey.dataagent_id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_dataset_get.AttributeKey.dataagent_id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset_get agent_id value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_agent_id
        {
            get { return GetAttribute(RX_console_report_dataset_get.AttributeKey.agent_id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_dataset_get.AttributeKey.agent_id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset_get dataset_id value
        /// 
        /// Output parameter:
        /// 
        /// None
        /// 
        /// Input parameter:
        /// 
        /// None 
        /// </summary>
        public string P_dataset_id
        {
            get { return GetAttribute(RX_console_report_dataset_get.AttributeKey.dataset_id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_dataset_get.AttributeKey.dataset_id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset_get outputformat value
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
            // int.Parse throws on an unset or non-numeric outputformat, so set it before reading
            // it back.
            get { return int.Parse(GetAttribute(RX_console_report_dataset_get.AttributeKey.outputformat.ToString().ToString())); }
            // The int is stored as its decimal text.
            set { SetAttribute(RX_console_report_dataset_get.AttributeKey.outputformat.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset_get deliverymethod value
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
            get { return int.Parse(GetAttribute(RX_console_report_dataset_get.AttributeKey.deliverymethod.ToString().ToString())); }
            set { SetAttribute(RX_console_report_dataset_get.AttributeKey.deliverymethod.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset_get reportname value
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
            get { return GetAttribute(RX_console_report_dataset_get.AttributeKey.reportname.ToString().ToString()); }
            set { SetAttribute(RX_console_report_dataset_get.AttributeKey.reportname.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset_get user_id value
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
            get { return GetAttribute(RX_console_report_dataset_get.AttributeKey.user_id.ToString().ToString()); }
            // Assigning null throws, because ToString is called on the value.
            set { SetAttribute(RX_console_report_dataset_get.AttributeKey.user_id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataset_get notes value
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
            get { return GetAttribute(RX_console_report_dataset_get.AttributeKey.notes.ToString().ToString()); }
            set { SetAttribute(RX_console_report_dataset_get.AttributeKey.notes.ToString().ToString(), value.ToString()); }
        }


        /// <summary>
        /// enumerated values of RX_console_report_dataset_get xml segment attribute keys
        /// </summary>
        public enum AttributeKey
        {
            id,
            /// <summary>
            /// community_id and list_contents can be parsed and kept but have no property here.
            /// </summary>
            community_id,
            dataagent_id,
            agent_id,
            dataset_id,
            list_contents,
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
