/*
 * Models one user_message element, holding message metadata, status and body. fromXml2List parses
 * a document and always returns a list, ordered by numeric id from highest to lowest. Each record
 * serves its attributes through P_ properties that parse integers and times on every read and
 * store decimal text on write. The value enums give the meaning of the stored messagetype,
 * priority and messagestatus numbers.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Resources;

namespace QuariTix {
    [Serializable]
    public class RX_user_message : RX_base {

        public enum AttributeKey {
            id,
            message_number,
            messagetype,
            priority,
            community_id,
            user_id,
            reply_user_id,
            messagestatus,
            body,
            ctime,
            username,
            community_name,
        }

        public enum messagetypeValue {
            Technical = 0,
            Billing = 1,
            General = 2,
        }

        public enum priorityValue {
            Low = 0,
            Normal = 1,
            Critical = 2,
        }

        public enum messagestatusValue {
            /// <summary>
            /// Status numbers start at 1, so a stored 0 matches no member.
            /// </summary>
            Open = 1,
            Closed = 2,
        }

        public RX_user_message(XPathNavigator nv) : base(NodeName) {
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_user_message(string xml): base(NodeName) {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_user_message(): base(NodeName) {}

        public static string NodeName { get { return "user_message"; } }

        public static List<RX_user_message> fromXml2List(string xml) {
            // Created up front so callers get an empty list rather than null when nothing matches.
            List<RX_user_message> list = new List<RX_user_message>();

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
			XPathNavigator nav = doc.CreateNavigator();
			// The expression is compiled so that a sort can be attached before selecting.
			XPathExpression strExp = nav.Compile(@"//" + NodeName);
            // The sort key is the id attribute compared as a number, so ids 2, 10 and 9 come out
            // as 10, 9, 2 rather than in text order.
            strExp.AddSort("@" + AttributeKey.id.ToString(), XmlSortOrder.Descending, XmlCaseOrder.None, "", XmlDataType.Number);
			XPathNodeIterator it = nav.Select(strExp);

            if (it.Count > 0) {
                while (it.MoveNext()) {
                    list.Add(new RX_user_message(it.Current));
                }
            }
            return list;
        }
		/// <summary>
		/// Integer getters such as this use int.Parse and throw if the stored text is not an
		/// integer.
		/// </summary>
		public int P_id {
			get { return int.Parse(GetAttribute(AttributeKey.id.ToString())); }
			set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }

		public string P_message_number {
			get { return GetAttribute(AttributeKey.message_number.ToString()); }
			set { SetAttribute(AttributeKey.message_number.ToString(), value.ToString()); }
        }

		/// <summary>
		/// Holds a messagetypeValue number, e.g. 1 for Billing. No range check is made on set.
		/// </summary>
		public int P_messagetype {
			get { return int.Parse(GetAttribute(AttributeKey.messagetype.ToString())); }
			set { SetAttribute(AttributeKey.messagetype.ToString(), value.ToString()); }
        }

		public int P_priority {
			get { return int.Parse(GetAttribute(AttributeKey.priority.ToString())); }
			set { SetAttribute(AttributeKey.priority.ToString(), value.ToString()); }
        }

		public string P_community_id {
			get { return GetAttribute(AttributeKey.community_id.ToString()); }
			set { SetAttribute(AttributeKey.community_id.ToString(), value.ToString()); }
        }

		public string P_user_id {
			get { return GetAttribute(AttributeKey.user_id.ToString()); }
			set { SetAttribute(AttributeKey.user_id.ToString(), value.ToString()); }
        }

		public string P_reply_user_id {
			get { return GetAttribute(AttributeKey.reply_user_id.ToString()); }
			set { SetAttribute(AttributeKey.reply_user_id.ToString(), value.ToString()); }
        }

		/// <summary>
		/// Holds a messagestatusValue number: 1 is Open and 2 is Closed.
		/// </summary>
		public int P_messagestatus {
			get { return int.Parse(GetAttribute(AttributeKey.messagestatus.ToString())); }
			set { SetAttribute(AttributeKey.messagestatus.ToString(), value.ToString()); }
        }

		public string P_body {
			get { return GetAttribute(AttributeKey.body.ToString()); }
			set { SetAttribute(AttributeKey.body.ToString(), value.ToString()); }
        }
		public DateTime P_ctime {
			get { 
			    // Double.Parse throws on non-numeric text. A value of 0 or less yields
			    // DateTime.MinValue, and any other value goes to RX_base.Parse. This property has
			    // no setter.
			    double ctime = Double.Parse(GetAttribute(AttributeKey.ctime.ToString()));
				if (ctime <= 0)
					return DateTime.MinValue;
				return RX_base.Parse(ctime);
			}
        }

		/// <summary>
		/// username and community_name are read-only here.
		/// </summary>
		public string P_username {
			get { return GetAttribute(AttributeKey.username.ToString()); }
        }

		public string P_community_name {
			get { return GetAttribute(AttributeKey.community_name.ToString()); }
        }
    }
}
