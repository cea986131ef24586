/*
 * Wraps one user_alert XML element as a typed record. The constructors pass the AttributeKey names
 * to the base class, which fills the attributes from a navigator or an XML string. The P_
 * properties then read those stored strings back and parse numbers and times again on every read.
 * fromXml2List turns a whole XML document into a list of these records, one per user_alert
 * element.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Resources;

namespace QuariTix {
    [Serializable]
    public class RX_user_alert : RX_base {
        //Striped values (bit field) for alert_type
        public enum alert_typeValue {
            /// <summary>
            /// General is 0 and so sets no bit. The other members are single bits that can be
            /// combined, e.g. License|Billing gives 0x0011.
            /// </summary>
            General = 0x0000,
            License = 0x0001,
            Storage = 0x0002,
            Security = 0x0004,
            Support = 0x0008,
            Billing = 0x0010,
        }

        public enum severityValue {
            /// <summary>
            /// These are plain ordered levels, not bits, and are compared by value.
            /// </summary>
            Low = 0,
            Normal = 1,
            Critical = 2,
        }

        //Striped values (bit field) for attr
        public enum attrValue {
            /// <summary>
            /// New is 0, the absence of both bits. Acked and MarkForDelete are separate bits, so a
            /// stored 3 means acked and marked for delete.
            /// </summary>
            New = 0x0000,
            Acked = 0x0001,
            MarkForDelete = 0x0002,
        }

        public enum AttributeKey {
            id,
            alert_type,
            alert_message,
            community_id,
            user_id,
            severity,
            attr,
            ctime,
        }

        /// <summary>
        /// Attributes are parsed only when the node has some. A node with no attributes yields an
        /// object with nothing set.
        /// </summary>
        public RX_user_alert(XPathNavigator nv) : base(NodeName) {
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_user_alert(string xml): base(NodeName) {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_user_alert(): base(NodeName) {}

        public static string NodeName { get { return "user_alert"; } }

        /// <summary>
        /// Returns null, not an empty list, when no element matches, so callers must test for null.
        /// LoadXml throws on malformed XML.
        /// </summary>
        public static List<RX_user_alert> fromXml2List(string xml) {
            List<RX_user_alert> list = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
			XPathNavigator nav = doc.CreateNavigator();
			// The // prefix matches user_alert elements at any depth, and the iterator visits them
			// in document order.
			string strExp = @"//" + NodeName;
			XPathNodeIterator it = nav.Select(strExp);

            if (it.Count > 0) {
                list = new List<RX_user_alert>();
                while (it.MoveNext()) {
                    list.Add(new RX_user_alert(it.Current));
                }
            }
            return list;
        }

		public int P_id {
			// int.Parse throws if the stored id is not an integer. The setter stores the value's
			// decimal text.
			get { return int.Parse(GetAttribute(AttributeKey.id.ToString())); }
			set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }

		public int P_alert_type {
			// This property has no setter. int.Parse throws on text that is not an integer.
			get { return int.Parse(GetAttribute(AttributeKey.alert_type.ToString())); }
        }

		public string P_alert_message {
			get { return GetAttribute(AttributeKey.alert_message.ToString()); }
        }

		public string P_community_id {
			get { return GetAttribute(AttributeKey.community_id.ToString()); }
        }

		public string P_user_id {
			get { return GetAttribute(AttributeKey.user_id.ToString()); }
        }

		public int P_severity {
			get { return int.Parse(GetAttribute(AttributeKey.severity.ToString())); }
        }

		public int P_attr {
			get { return int.Parse(GetAttribute(AttributeKey.attr.ToString())); }
			set { SetAttribute(AttributeKey.attr.ToString(), value.ToString()); }
        }
		public DateTime P_ctime {
			get { 
			    double ctime = Double.Parse(GetAttribute(AttributeKey.ctime.ToString()));
				// A value of 0 or less means no time and yields DateTime.MinValue. Text that is
				// not a number makes Double.Parse throw before this check is reached.
				if (ctime <= 0)
					return DateTime.MinValue;
				return RX_base.Parse(ctime);
			}
        }
    }
}
