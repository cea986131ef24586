/*
 * Wraps one users_license_usage row, which combines a user, its community and a data agent's
 * install and backup state. Records are built from a navigator, one per element found by
 * fromXml2List, which returns null when the document has none; there is no string constructor.
 * Getters read the stored attribute text on each call. Some fall back to 0 or -1 when the text is
 * null or empty, while others parse directly and throw on bad text. Several properties turn stored
 * numbers into display text by testing the value enums in a fixed order. Some property names
 * differ from the attribute they read.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Resources;

namespace QuariTix {
    public class RX_users_license_usage : RX_base{
        public enum AttributeKey {
            /// <summary>
            /// These names are passed to ParseAttributes as the attribute names to read, and each
            /// getter reads by the same name.
            /// </summary>
            community_id,
			community_name,
			userctime,
			userattr,
			user_id,
			account_id,
			pwd,
			expire,
			email,
			status,
            product,
            product_id,
            userdatalimit,
            userdatalimitoption,
            dataagent_id,
            selectedSize,
			datasetsState,
			datalimit,
			computername,
			version,
			operatingsystem,
			processor,
			datasetsErrorCount,
			completedbackups,
			community_reseller_name,
			community_customer_name,
			community_reseller_id,
			community_customer_id,
			community_reseller_notes,
			community_customer_notes
        }

        public enum dataQuotaOptionValue {
            /// <summary>
            /// The stored userdatalimitoption number read by P_datalimitoption: 0 for no action, 1
            /// for fail.
            /// </summary>
            NoAction = 0,
            ActionFail = 1,
        }
        public enum dataAgentStateValue {
            /// <summary>
            /// Online is 0, the absence of every bit. NotInstalled is 9, which is Disabled|Offline
            /// in bits, so P_statusString returns NotInstalled only when status is empty or
            /// negative, never from a stored 9.
            /// </summary>
            Online = (int)0x0000,
            Disabled = (int)0x0001,
            MarkForDelete = (int)0x0002,
            Detached = (int)0x0004,
            Offline = (int)0x0008,
            NotInstalled = (int)0x0009,
        }

        public enum userattrValue {
            /// <summary>
            /// Bit flags tested by P_userattrString. TryAndBuy is 8.
            /// </summary>
            Disabled = (int)0x0001,
            MarkForDelete = 0x0002,
            SystemUser = 0x0004,
            TryAndBuy = (int)0x008
        }

        public enum datasetStateValue {
            /// <summary>
            /// These are sequential states, not bits, so P_datasetsStateString matches them by
            /// equality.
            /// </summary>
            NotInstalled = 0,
            NotConfigured = 1,
            Failed = 2,
            NotConnected = 3,
            Suspended = 4,
            Killed = 5,
            Maintenance = 6,
            Running = 7,
            Completed = 8,
        }

        public RX_users_license_usage(XPathNavigator nv) : base(NodeName) {
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_users_license_usage(): base(NodeName) {}

        public static string NodeName { get { return "users_license_usage"; } }

        public static List<RX_users_license_usage> fromXml2List(string xml) {
            // Stays null when no element matches, so callers must test for null before iterating.
            List<RX_users_license_usage> list = null;

            var doc = new XmlDocument();
            doc.LoadXml(xml);
			var nav = doc.CreateNavigator();
			// The expression is compiled without a sort, so rows keep document order.
			XPathExpression exp = nav.Compile(@"//" + NodeName);
			XPathNodeIterator it = nav.Select(exp);

            if (it.Count > 0) {
                list = new List<RX_users_license_usage>();
                while (it.MoveNext()) {
                    list.Add(new RX_users_license_usage(it.Current));
                }
            }
            return list;
        }

		public string P_community_id {
			get { return GetAttribute(AttributeKey.community_id.ToString()); }
			// The setters here store text as given, without the FormatXml step that RX_users
			// applies.
			set { SetAttribute(AttributeKey.community_id.ToString(), value.ToString()); }
        }

        public string P_community_name {
			get { return GetAttribute(AttributeKey.community_name.ToString()); }
			set { SetAttribute(AttributeKey.community_name.ToString(), value.ToString()); }
        }

		/// <summary>
		/// Named P_id, but it reads and writes the user_id attribute.
		/// </summary>
		public string P_id {
			get { return GetAttribute(AttributeKey.user_id.ToString()); }
			set { SetAttribute(AttributeKey.user_id.ToString(), value.ToString()); }
        }

		public string P_account_id {
			get { return GetAttribute(AttributeKey.account_id.ToString()); }
			set { SetAttribute(AttributeKey.account_id.ToString(), value.ToString()); }
        }

		/// <summary>
		/// P_password maps to pwd, and P_useremail below maps to email.
		/// </summary>
		public string P_password {
			get { return GetAttribute(AttributeKey.pwd.ToString()); }
			set { SetAttribute(AttributeKey.pwd.ToString(), value.ToString()); }
        }

        public long P_expireUnix {
            get {
                // Returns the raw stored expire number, or 0 when the text is null or empty.
                // long.Parse still throws on non-numeric text.
                string strValue = GetAttribute(AttributeKey.expire.ToString());
                if (!string.IsNullOrEmpty(strValue))
                    return long.Parse(strValue);
                return 0;
            }
        }

        public DateTime P_expire {
			get {
			    double ctime = 0;
			    // The result of TryParse is ignored. On failure it sets ctime to 0, so bad or
			    // empty text yields DateTime.MinValue, just as 0 does.
			    Double.TryParse(GetAttribute(AttributeKey.expire.ToString()), out ctime);
				if (ctime <= 0)
					return DateTime.MinValue;
				return RX_base.Parse(ctime);
			}
			set {
				// MinValue is stored as 0 so that it reads back as MinValue.
				long value1 = 0;
				if(value != DateTime.MinValue)
				    value1 = ToUnixTimeStampMS(value);
				SetAttribute(AttributeKey.expire.ToString(), value1.ToString()); 
            }
        }

		public string P_useremail {
			get { return GetAttribute(AttributeKey.email.ToString()); }
			set { SetAttribute(AttributeKey.email.ToString(), value.ToString()); }
        }

        public long P_datalimit {
            get {
                // Prefers datalimit, and if that is 0 or less, uses userdatalimit instead. For
                // example, datalimit 0 with userdatalimit 5000 gives 5000, and datalimit 2000
                // gives 2000. An empty datalimit gives 0 without looking at userdatalimit.
                string strDataLimit = GetAttribute(AttributeKey.datalimit.ToString());
                if (strDataLimit != null && strDataLimit.Length > 0) {
                    long val = long.Parse(strDataLimit);
                    if (val <= 0) {
                        strDataLimit = GetAttribute(AttributeKey.userdatalimit.ToString());
                        if (strDataLimit != null && strDataLimit.Length > 0)
                            return long.Parse(strDataLimit);
                        else
                            return 0;
                    }
                    else 
                        return val;
                }
                else
                    return 0;
            }
            set {
				// Writes only datalimit, so after storing 0 or less, reads still fall back to
				// userdatalimit.
				SetAttribute(AttributeKey.datalimit.ToString(), value.ToString());
            }
        }

		public int P_datalimitoption {
            get {
                // Reads and writes userdatalimitoption. An empty value gives 0, which is
                // dataQuotaOptionValue.NoAction.
                string strDataLimit = GetAttribute(AttributeKey.userdatalimitoption.ToString());
                if (strDataLimit != null && strDataLimit.Length > 0)
                    return int.Parse(strDataLimit);
                else
                    return 0;
            }
            set {
				SetAttribute(AttributeKey.userdatalimitoption.ToString(), value.ToString());
            }
        }
        public string P_datalimitString {
            // Formats the resolved limit, so the fallback in P_datalimit applies here too.
            get { return RX_base.FormatBytes(P_datalimit);  }
        }

        public long P_selectedSize {
            get {
                // An empty selectedSize reads as 0, while non-numeric text makes long.Parse throw.
                string strDataLimit = GetAttribute(AttributeKey.selectedSize.ToString());
                if (strDataLimit != null && strDataLimit.Length > 0)
                    return long.Parse(strDataLimit);
                else
                    return 0;
            }
            set {
				SetAttribute(AttributeKey.selectedSize.ToString(), value.ToString());
            }
        }
        public string P_selectedSizeString {
            get { return RX_base.FormatBytes(P_selectedSize);  }
        }

        public int P_datasetsState {
            get {
                //datasetsState
                string strDataSetState = GetAttribute(AttributeKey.datasetsState.ToString());
                // -1 marks a missing datasetsState and matches no datasetStateValue member.
                int datasetsState = -1;
                if (strDataSetState != null && strDataSetState.Length > 0) {
                    datasetsState = int.Parse(strDataSetState);
                }
                return datasetsState;
            }
        }
        public string P_datasetsStateString { 
            get {
                //datasetsState
                string strDataSetState = GetAttribute(AttributeKey.datasetsState.ToString());
                // Parses the same way as P_datasetsState. Each member from 0 to 8 is compared by
                // value and its name returned, e.g. 7 gives "Running". A value of -1 or anything
                // above 8 gives "Unknown". int.Parse throws on non-numeric text.
                int datasetsState = -1;
                if (strDataSetState != null && strDataSetState.Length > 0) {
                    datasetsState = int.Parse(strDataSetState);
                }
                if (datasetsState == (int)QuariTix.RX_users_license_usage.datasetStateValue.NotInstalled)
                    return QuariTix.RX_users_license_usage.datasetStateValue.NotInstalled.ToString();
                if (datasetsState == (int)QuariTix.RX_users_license_usage.datasetStateValue.NotConfigured)
                    return QuariTix.RX_users_license_usage.datasetStateValue.NotConfigured.ToString();
                if (datasetsState == (int)QuariTix.RX_users_license_usage.datasetStateValue.Failed)
                    return QuariTix.RX_users_license_usage.datasetStateValue.Failed.ToString();
                if (datasetsState == (int)QuariTix.RX_users_license_usage.datasetStateValue.NotConnected)
                    return QuariTix.RX_users_license_usage.datasetStateValue.NotConnected.ToString();
                if (datasetsState == (int)QuariTix.RX_users_license_usage.datasetStateValue.Suspended)
                    return QuariTix.RX_users_license_usage.datasetStateValue.Suspended.ToString();
                if (datasetsState == (int)QuariTix.RX_users_license_usage.datasetStateValue.Killed)
                    return QuariTix.RX_users_license_usage.datasetStateValue.Killed.ToString();
                if (datasetsState == (int)QuariTix.RX_users_license_usage.datasetStateValue.Maintenance)
                    return QuariTix.RX_users_license_usage.datasetStateValue.Maintenance.ToString();
                if (datasetsState == (int)QuariTix.RX_users_license_usage.datasetStateValue.Running)
                    return QuariTix.RX_users_license_usage.datasetStateValue.Running.ToString();
                if (datasetsState == (int)QuariTix.RX_users_license_usage.datasetStateValue.Completed)
                    return QuariTix.RX_users_license_usage.datasetStateValue.Completed.ToString();
                return "Unknown";
            }
        }
		public string P_statusString {
            get {
                //LastStatus
                string strLast_status = GetAttribute(AttributeKey.status.ToString());
                // -1 marks an empty status and leads to NotInstalled.
                int statusVal = -1;
                if (strLast_status != null && strLast_status.Length > 0) {
                    statusVal = int.Parse(strLast_status);
                }
                // Bits are tested in the order Detached, Disabled, MarkForDelete, Offline, and the
                // first one set wins. For example, 12 (Detached|Offline) gives Detached, 3 gives
                // Disabled, a stored 9 gives Disabled, and 0 gives Online.
                if (statusVal >= 0) {
                    //Switch - does if else if using these flags
                    if ((statusVal & (int)QuariTix.RX_users_license_usage.dataAgentStateValue.Detached) > 0) 
                        return QuariTix.RX_users_license_usage.dataAgentStateValue.Detached.ToString();
                    if ((statusVal & (int)QuariTix.RX_users_license_usage.dataAgentStateValue.Disabled) > 0)
                        return QuariTix.RX_users_license_usage.dataAgentStateValue.Disabled.ToString();
                    if ((statusVal & (int)QuariTix.RX_users_license_usage.dataAgentStateValue.MarkForDelete) > 0)
                        return QuariTix.RX_users_license_usage.dataAgentStateValue.MarkForDelete.ToString();
                    if ((statusVal & (int)QuariTix.RX_users_license_usage.dataAgentStateValue.Offline) > 0)
                        return QuariTix.RX_users_license_usage.dataAgentStateValue.Offline.ToString();
                    //Else assumed
                    return QuariTix.RX_users_license_usage.dataAgentStateValue.Online.ToString();
                }
                else {
                    return QuariTix.RX_users_license_usage.dataAgentStateValue.NotInstalled.ToString();
                }
            }
        }
        public int P_status {
            get {
                //LastStatus
                string strLast_status = GetAttribute(AttributeKey.status.ToString());
                int statusVal = -1;
                // Returns the raw status, or -1 when it is empty, the value that P_statusString
                // treats as NotInstalled.
                if (strLast_status != null && strLast_status.Length > 0) {
                    statusVal = int.Parse(strLast_status);
                }
                return statusVal;
            }
        }

		public string P_computername {
			get { return GetAttribute(AttributeKey.computername.ToString()); }
			set { SetAttribute(AttributeKey.computername.ToString(), value.ToString()); }
        }

		public string P_version {
			get { return GetAttribute(AttributeKey.version.ToString()); }
			set { SetAttribute(AttributeKey.version.ToString(), value.ToString()); }
        }

		public string P_product {
			get { return GetAttribute(AttributeKey.product.ToString()); }
			set { SetAttribute(AttributeKey.product.ToString(), value.ToString()); }
        }

		public string P_product_id {
			get { return GetAttribute(AttributeKey.product_id.ToString()); }
			set { SetAttribute(AttributeKey.product_id.ToString(), value.ToString()); }
        }

		public string P_operatingsystem {
			get { return GetAttribute(AttributeKey.operatingsystem.ToString()); }
			set { SetAttribute(AttributeKey.operatingsystem.ToString(), value.ToString()); }
        }

		public string P_processor {
			get { return GetAttribute(AttributeKey.processor.ToString()); }
			set { SetAttribute(AttributeKey.processor.ToString(), value.ToString()); }
        }

		public int P_userattr {
			// int.Parse throws if userattr is not an integer, and P_userattrString relies on this
			// getter.
			get { return int.Parse(GetAttribute(AttributeKey.userattr.ToString())); }
			set { SetAttribute(AttributeKey.userattr.ToString(), value.ToString()); }
        }

		public int P_datasetsErrorCount {
			// These counters are read-only, and int.Parse throws on non-numeric text.
			get { return int.Parse(GetAttribute(AttributeKey.datasetsErrorCount.ToString())); }
        }

		public bool P_IsFirstBackup {
			// True when completedbackups is 0 or less. It throws in the same cases as
			// P_completedbackups.
			get { return P_completedbackups <= 0; }
        }

		public int P_completedbackups {
			get { return int.Parse(GetAttribute(AttributeKey.completedbackups.ToString())); }
        }

        public string P_userattrString {
            get { 
                // MarkForDelete outranks Disabled, which outranks TryAndBuy. For example, attr 10
                // (MarkForDelete|TryAndBuy) gives MarkForDelete, 9 gives Disabled, and SystemUser
                // alone (4) gives Enabled.
                int attr = P_userattr;
                if ((attr & ((int)(userattrValue.MarkForDelete))) > 0)
                    return QuariTix.RX_users_license_usage.userattrValue.MarkForDelete.ToString(); 
			    if ((attr & ((int)userattrValue.Disabled)) > 0)
                    return QuariTix.RX_users_license_usage.userattrValue.Disabled.ToString();
                if ((attr & ((int)userattrValue.TryAndBuy)) > 0)
                    return QuariTix.RX_users_license_usage.userattrValue.TryAndBuy.ToString(); 
                return "Enabled";
            }
        }

		public DateTime P_userctime {
			get { 
			    // Unlike P_expire, this throws unless the text is a number. A value of 0 or less
			    // yields DateTime.MinValue.
			    double ctime = Double.Parse(GetAttribute(AttributeKey.userctime.ToString()));
				if (ctime <= 0)
					return DateTime.MinValue;
				return RX_base.Parse(ctime);
			}
        }

		/// <summary>
		/// The reseller and customer fields, including their notes, are read-only.
		/// </summary>
		public string P_community_reseller_name {
			get { return GetAttribute(AttributeKey.community_reseller_name.ToString()); }
        }

		public string P_community_customer_name {
			get { return GetAttribute(AttributeKey.community_customer_name.ToString()); }
        }

		public string P_community_reseller_id {
			get { return GetAttribute(AttributeKey.community_reseller_id.ToString()); }
        }

		public string P_community_customer_id {
			get { return GetAttribute(AttributeKey.community_customer_id.ToString()); }
        }

		public string P_community_reseller_notes {
			get { return GetAttribute(AttributeKey.community_reseller_notes.ToString()); }
        }

		public string P_community_customer_notes {
			get { return GetAttribute(AttributeKey.community_customer_notes.ToString()); }
        }
    }
}
