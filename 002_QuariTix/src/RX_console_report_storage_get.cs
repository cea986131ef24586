using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;
using QuariTix;

namespace QuariTix
{
    /// <summary>
    /// Action to query storage list report from console
    /// 
    /// </summary> 
    public class RX_console_report_storage_get : RX_base
    {
        /// <summary>
        /// Call constructor function RX_console_report_storage_get
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="nv">xml data structure</param>
        public RX_console_report_storage_get(XPathNavigator nv)
            : base(NodeName)
        {
            // Parse attributes values in RX_console_report_storage_get xml segment
            if (nv.HasAttributes)
            {
                // Attributes not named in AttributeKey are not kept.
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Call constructor function RX_console_report_storage_get
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="xml">xml string</param>
        public RX_console_report_storage_get(String xml)
            : base(NodeName)
        {
            // Parse attributes values in RX_console_report_storage_get xml segment
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        /// <summary>
        /// Call constructor function RX_console_report_storage_get
        /// 
        /// Input parameter:
        /// 
        /// None
        /// </summary>
        public RX_console_report_storage_get()
            : base(NodeName)
        {
        }

        /// <summary>
        /// item name which QuariTix constructor RX_console_report_storage_get is interested in
        /// </summary>
        public static String NodeName { get { return "console_report_storage_get"; } }

        /// <summary>
        /// Convert xml rep from catalog server into a list of RX_console_report_storage_get objects
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="xml">xml string</param>
        /// <returns>list of RX_console_report_storage_get objects</returns>
        public static List<RX_console_report_storage_get> fromXml2List(string xml)
        {
            // Stays null unless at least one element matches.
            List<RX_console_report_storage_get> list = null;

            // load xml into memory
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // XmlException propagates on malformed input.
            doc.LoadXml(xml);

            // point to the root node
            XPathNavigator nav = doc.CreateNavigator();

            // find certain definitions
            string item = "//" + NodeName;
            XPathNodeIterator it = nav.Select(item);
            if (it.Count > 0)
            {
                list = new List<RX_console_report_storage_get>();

                while (it.MoveNext())
                {
                    list.Add(new RX_console_report_storage_get(it.Current));
                }
            }

            return list;
        }


        /// <summary>
        /// SERVER - Interface to get RX_console_report_storage_get id value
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
            get { return GetAttribute(RX_console_report_storage_get.AttributeKey.id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_storage_get.AttributeKey.id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_storage_get mountpathpool_id value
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
            // Stored and returned as text; no check that it names an existing pool.
            get { return GetAttribute(RX_console_report_storage_get.AttributeKey.mountpathpool_id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_storage_get.AttributeKey.mountpathpool_id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_storage_get dataserver_id value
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
            get { return GetAttribute(RX_console_report_storage_get.AttributeKey.dataserver_id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_storage_get.AttributeKey.dataserver_id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_storage_get outputformat value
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
            // int.Parse throws until outputformat has been set or parsed.
            get { return int.Parse(GetAttribute(RX_console_report_storage_get.AttributeKey.outputformat.ToString().ToString())); }
            set { SetAttribute(RX_console_report_storage_get.AttributeKey.outputformat.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_storage_get deliverymethod value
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
            get { return int.Parse(GetAttribute(RX_console_report_storage_get.AttributeKey.deliverymethod.ToString().ToString())); }
            // The int is stored as decimal text.
            set { SetAttribute(RX_console_report_storage_get.AttributeKey.deliverymethod.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_storage_get reportname value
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
            get { return GetAttribute(RX_console_report_storage_get.AttributeKey.reportname.ToString().ToString()); }
            set { SetAttribute(RX_console_report_storage_get.AttributeKey.reportname.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_storage_get user_id value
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
            get { return GetAttribute(RX_console_report_storage_get.AttributeKey.user_id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_storage_get.AttributeKey.user_id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_storage_get notes value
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
            get { return GetAttribute(RX_console_report_storage_get.AttributeKey.notes.ToString().ToString()); }
            // Assigning null throws, because ToString is called on the value.
            set { SetAttribute(RX_console_report_storage_get.AttributeKey.notes.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// enumerated values of RX_console_report_storage_get xml segment attribute keys
        /// </summary>
        public enum AttributeKey
        {
            id,
            dataserver_id,
            mountpathpool_id,
            /// <summary>
            /// mountpath_id has no property but is still kept when parsed.
            /// </summary>
            mountpath_id,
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
