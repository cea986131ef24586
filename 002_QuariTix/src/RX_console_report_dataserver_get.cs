using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Serialization;
using QuariTix;

namespace QuariTix
{
    /// <summary>
    /// Action to dataserver list report from console
    /// 
    /// </summary> 
    public class RX_console_report_dataserver_get : RX_base
    {
        /// <summary>
        /// Call constructor function RX_console_report_dataserver_get
        /// 
        /// Input parameter:
        /// </summary>
        /// <param name="nv">xml data structure</param>
        public RX_console_report_dataserver_get(XPathNavigator nv)
            : base(NodeName)
        {
            // Parse attributes values in RX_console_report_dataserver_get xml segment
            if (nv.HasAttributes)
            {
                // Only names listed in AttributeKey are read from the element, so an attribute the
                // server sends under any other name is dropped.
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        /// <summary>
        /// Call constructor function RX_console_report_dataserver_get
        /// 
        /// Input parameter:
        /// </summary>
        /// <param name="xml">xml string</param>
        public RX_console_report_dataserver_get(String xml)
            : base(NodeName)
        {
            // Parse attributes values in RX_console_report_dataserver_get xml segment
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        /// <summary>
        /// Call constructor function RX_console_report_dataserver_get
        /// 
        /// Input parameter:
        /// 
        /// None
        /// </summary>
        public RX_console_report_dataserver_get()
            : base(NodeName)
        {
        }

        /// <summary>
        /// item name which QuariTix constructor RX_console_report_dataserver_get is interested in
        /// </summary>
        public static String NodeName { get { return "console_report_dataserver_get"; } }

        /// <summary>
        /// Convert xml rep from catalog server into a list of RX_console_report_dataserver_get objects
        /// 
        /// Input parameter:
        /// 
        /// </summary>
        /// <param name="xml">xml string</param>
        /// <returns>list of RX_console_report_dataserver_get objects</returns>
        public static List<RX_console_report_dataserver_get> fromXml2List(string xml)
        {
            // The list stays null when no matching element is found, so callers must test for null
            // rather than for an empty list.
            List<RX_console_report_dataserver_get> list = null;

            // load xml into memory
            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTD references in the server reply are never
            // fetched while loading.
            doc.XmlResolver = null;
            // Malformed XML throws XmlException here and nothing in this method catches it.
            doc.LoadXml(xml);

            // point to the root node
            XPathNavigator nav = doc.CreateNavigator();

            // find certain definitions
            string item = "//" + NodeName;
            // The descendant path matches the element at any depth, so nested or repeated elements
            // all become entries.
            XPathNodeIterator it = nav.Select(item);
            // Count walks a clone of the iterator, so the MoveNext loop below still starts before
            // the first match.
            if (it.Count > 0)
            {
                list = new List<RX_console_report_dataserver_get>();

                while (it.MoveNext())
                {
                    // it.Current is the matched element itself, so its attributes are the ones
                    // parsed.
                    list.Add(new RX_console_report_dataserver_get(it.Current));
                }
            }

            return list;
        }


        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataserver_get id value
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
            // The second ToString is on a string and changes nothing; the key is the enum member's
            // name.
            get { return GetAttribute(RX_console_report_dataserver_get.AttributeKey.id.ToString().ToString()); }
            // value.ToString() throws NullReferenceException when null is assigned.
            set { SetAttribute(RX_console_report_dataserver_get.AttributeKey.id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataserver_get dataserver_id value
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
            get { return GetAttribute(RX_console_report_dataserver_get.AttributeKey.dataserver_id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_dataserver_get.AttributeKey.dataserver_id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataserver_get outputformat value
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
            // int.Parse throws if the attribute is absent or not a whole number, so read this only
            // after it has been set or parsed.
            get { return int.Parse(GetAttribute(RX_console_report_dataserver_get.AttributeKey.outputformat.ToString().ToString())); }
            set { SetAttribute(RX_console_report_dataserver_get.AttributeKey.outputformat.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataserver_get deliverymethod value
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
            get { return int.Parse(GetAttribute(RX_console_report_dataserver_get.AttributeKey.deliverymethod.ToString().ToString())); }
            set { SetAttribute(RX_console_report_dataserver_get.AttributeKey.deliverymethod.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataserver_get reportname value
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
            get { return GetAttribute(RX_console_report_dataserver_get.AttributeKey.reportname.ToString().ToString()); }
            set { SetAttribute(RX_console_report_dataserver_get.AttributeKey.reportname.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataserver_get user_id value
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
            get { return GetAttribute(RX_console_report_dataserver_get.AttributeKey.user_id.ToString().ToString()); }
            set { SetAttribute(RX_console_report_dataserver_get.AttributeKey.user_id.ToString().ToString(), value.ToString()); }
        }

        /// <summary>
        /// SERVER - Interface to get RX_console_report_dataserver_get notes value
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
            get { return GetAttribute(RX_console_report_dataserver_get.AttributeKey.notes.ToString().ToString()); }
            set { SetAttribute(RX_console_report_dataserver_get.AttributeKey.notes.ToString().ToString(), value.ToString()); }
        }


        /// <summary>
        /// enumerated values of RX_console_report_dataserver_get xml segment attribute keys
        /// </summary>
        public enum AttributeKey
        {
            /// <summary>
            /// Each member name must match the XML attribute name exactly, since Enum.GetNames
            /// drives parsing and the getters look keys up by name.
            /// </summary>
            id,
            dataserver_id,
            outputformat,
            deliverymethod,
            reportname,
            user_id,
            /// <summary>
            /// username, email, cdate, ctime, errorcode_id and message have no property here but
            /// are still kept when parsed.
            /// </summary>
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
