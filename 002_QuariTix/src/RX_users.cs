/*
 * Represents one user element. Its account, quota, licence and attribute fields are stored as XML
 * attributes through the base class, while the role list lives only in a separate field set by
 * callers. Constructors fill the attributes from a navigator or an XML string, and fromXml2List
 * does this for every user element in a document. Typed getters parse the stored text on each
 * call. Setters for free-text values pass the text through FormatXml first. The date properties
 * convert to and from a stored number, where 0 means no date.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Resources;

namespace QuariTix {
    [Serializable]
    public class RX_users : RX_base {
        public enum AttributeKey {
            id,
            community_id,
            username,
            pwd,
            email,
            expire,
            dataquotabytes,
            dataquotaoption,
            fileversions,
            resetpwd,
            licensetype,
            attr,
            ctime,
            notes,
            account_id,
            nickname,
            community_reseller_id,
            community_reseller_name,
            community_customer_id,
            community_customer_name,
            community_name,
            roles,
        }

        //Striped values (bit field) for licensetype
        public enum licensetypeValue {
            /// <summary>
            /// Single-bit licence types that may be combined, e.g. Online|Local gives 9.
            /// </summary>
            Online = 1,
            OnlineWithLocalAsMirror = 2,
            OnlineWithLocalAsUnlimited = 4,
            Local = 8,
        }
        public enum dataQuotaOptionValue {
            /// <summary>
            /// The stored dataquotaoption number: 0 for no action, 1 for fail.
            /// </summary>
            NoAction = 0,
            ActionFail = 1,
        }

        public enum attrValue {
            /// <summary>
            /// Bit flags tested by P_attrString, which names only MarkForDelete and Disabled.
            /// </summary>
            Disabled = 0x0001,
            MarkForDelete = 0x0002,
            SystemUser = 0x0004,
            TryAndBuy = 0x0008,
        }

        /// <summary>
        /// This is not one of the AttributeKey attributes, so parsing never fills it. It stays null
        /// until P_roles is set.
        /// </summary>
        List<RX_role> lst_roles;

        public RX_users(XPathNavigator nv) : base(NodeName) {
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_users(string xml): base(NodeName) {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_users(): base(NodeName) {}

        /// <summary>
        /// The element name is "user", so the XPath in fromXml2List matches user elements at any
        /// depth.
        /// </summary>
        public static string NodeName { get { return "user"; } }

        public static List<RX_users> fromXml2List(string xml) {
            // Returns an empty list, never null, when the document has no user element.
            List<RX_users> list = new List<RX_users>();

            var doc = new XmlDocument();
            doc.LoadXml(xml);
			var nav = doc.CreateNavigator();
			string strExp = @"//" + NodeName;
			XPathNodeIterator it = nav.Select(strExp);

            if (it.Count > 0) {
                list = new List<RX_users>();
                while (it.MoveNext()) {
                    list.Add(new RX_users(it.Current));
                }
            }
            return list;
        }

        public List<RX_role> P_roles { get { return lst_roles; } set { lst_roles = value; } }
        public string P_rolesString {
            get {
                // Joins role names with ", " and then drops the last two characters. For example,
                // roles admin and backup give "admin, backup, " and then "admin, backup". A null
                // or empty list gives "".
                string roles = "";
                if (lst_roles != null && lst_roles.Count > 0) {
                    foreach (RX_role role in lst_roles) {
                        roles = roles + role.P_name + ", ";
                    }
                    roles = roles.Substring(0, roles.Length - 2);
                }
                return roles;
            }
        }

		public string P_id {
			get { return GetAttribute(AttributeKey.id.ToString()); }
			set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }

		public string P_community_id {
			get { return GetAttribute(AttributeKey.community_id.ToString()); }
			set { SetAttribute(AttributeKey.community_id.ToString(), value.ToString()); }
        }

		/// <summary>
		/// Free-text setters such as this one pass the value through FormatXml before storing it,
		/// while ids and numbers are stored as plain text.
		/// </summary>
		public string P_username {
			get { return GetAttribute(AttributeKey.username.ToString()); }
			set { SetAttribute(AttributeKey.username.ToString(), FormatXml(value.ToString())); }
        }

		public string P_pwd {
			get { return GetAttribute(AttributeKey.pwd.ToString()); }
			set { SetAttribute(AttributeKey.pwd.ToString(), FormatXml(value.ToString())); }
        }

		public string P_email {
			get { return GetAttribute(AttributeKey.email.ToString()); }
			set { SetAttribute(AttributeKey.email.ToString(),FormatXml(value.ToString())); }
        }

		public DateTime P_expire {
			get { 
			    double ctime;
				// Unlike P_ctime, a non-numeric expire does not throw. It is treated as 0, which
				// yields DateTime.MinValue.
				if (!Double.TryParse(GetAttribute(AttributeKey.expire.ToString()), out ctime)) ctime = 0;
				if (ctime <= 0)
					return DateTime.MinValue;
				return RX_base.Parse(ctime);
			}
			set {
				// DateTime.MinValue is written as 0, which the getter reads back as MinValue, so
				// "no expiry" round-trips.
				long value1 = 0;
				if (value != DateTime.MinValue)
				    value1 = ToUnixTimeStampMS(value);
				SetAttribute(AttributeKey.expire.ToString(), value1.ToString()); 
			}
        }

		/// <summary>
		/// Holds a dataQuotaOptionValue number. int.Parse throws on non-numeric text.
		/// </summary>
		public int P_dataquotaoption {
			get { return int.Parse(GetAttribute(AttributeKey.dataquotaoption.ToString())); }
			set { SetAttribute(AttributeKey.dataquotaoption.ToString(), value.ToString()); }
        }

		public long P_dataquotabytes {
			// Uses long so byte counts above int's 2,147,483,647 fit. long.Parse throws on
			// non-numeric text.
			get { return long.Parse(GetAttribute(AttributeKey.dataquotabytes.ToString())); }
			set { SetAttribute(AttributeKey.dataquotabytes.ToString(), value.ToString()); }
        }
        public string P_dataquotabytesString {
            // Reads the quota through P_dataquotabytes, so it throws in the same cases.
            get { return RX_base.FormatBytes( P_dataquotabytes); } 
        }

		public int P_fileversions {
			get { return int.Parse(GetAttribute(AttributeKey.fileversions.ToString())); }
			set { SetAttribute(AttributeKey.fileversions.ToString(), value.ToString()); }
        }

		public int P_resetpwd {
			get { return int.Parse(GetAttribute(AttributeKey.resetpwd.ToString())); }
			set { SetAttribute(AttributeKey.resetpwd.ToString(), value.ToString()); }
        }

		public int P_attr {
			get { return int.Parse(GetAttribute(AttributeKey.attr.ToString())); }
			set { SetAttribute(AttributeKey.attr.ToString(), value.ToString()); }
        }
		public string P_attrString {
            get { 
                // MarkForDelete is tested before Disabled, so attr 3 reports MarkForDelete. Other
                // bits alone, such as SystemUser (4), report Enabled.
                int attr = P_attr;
                if ((attr & ((int)(attrValue.MarkForDelete))) > 0)
                    return QuariTix.RX_users.attrValue.MarkForDelete.ToString(); 
			    if ((attr & ((int)attrValue.Disabled)) > 0)
                    return QuariTix.RX_users.attrValue.Disabled.ToString(); 
                return "Enabled";
            }
        }

		public DateTime P_ctime {
			get { 
			    // Double.Parse throws on non-numeric text, unlike P_expire. A value of 0 or less
			    // means no time.
			    double ctime = Double.Parse(GetAttribute(AttributeKey.ctime.ToString()));
				if (ctime <= 0)
					return DateTime.MinValue;
				return RX_base.Parse(ctime);
			}
			set {
				// Uses the same convention as P_expire: MinValue is stored as 0.
				long value1 = 0;
				if (value != DateTime.MinValue)
				    value1 = ToUnixTimeStampMS(value);
				SetAttribute(AttributeKey.ctime.ToString(), value1.ToString()); 
			}
        }

		public string P_notes {
			get { return GetAttribute(AttributeKey.notes.ToString()); }
			set { SetAttribute(AttributeKey.notes.ToString(), FormatXml(value.ToString())); }
        }

		public string P_account_id {
			get { return GetAttribute(AttributeKey.account_id.ToString()); }
			set { SetAttribute(AttributeKey.account_id.ToString(), FormatXml(value.ToString())); }
        }

		public string P_nickname {
			get { return GetAttribute(AttributeKey.nickname.ToString()); }
			set { SetAttribute(AttributeKey.nickname.ToString(), FormatXml(value.ToString())); }
        }

        /// <summary>
        /// The community reseller and customer fields are read-only here.
        /// </summary>
        public string P_community_reseller_id {
            get { return GetAttribute(AttributeKey.community_reseller_id.ToString()); }
        }

        public string P_community_reseller_name {
            get { return GetAttribute(AttributeKey.community_reseller_name.ToString()); }
        }

        public string P_community_customer_id {
            get { return GetAttribute(AttributeKey.community_customer_id.ToString()); }
        }

        public string P_community_customer_name {
            get { return GetAttribute(AttributeKey.community_customer_name.ToString()); }
        }

        /// <summary>
        /// String conversion yields the stored username only.
        /// </summary>
        public override string ToString() {
            return GetAttribute(AttributeKey.username.ToString());
        }
    }
}
