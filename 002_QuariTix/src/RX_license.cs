/*
 * Maps several license-related XML elements onto RX_base subclasses, one class per element name,
 * each storing its values as attributes named by its AttributeKey members. Every class can be
 * built from an XPathNavigator on its element or empty, and has a static fromXml2List that selects
 * every element with its NodeName at any depth and wraps each match. Typed properties parse the
 * stored string on every access, so a malformed value shows up when the property is read. The
 * starter, support and tracker classes share one dataset state numbering and the same
 * number-to-name lookup.
 */
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;

namespace QuariTix
{
    public class RX_license : RX_base
    {
        /// <summary>
        /// Enum.GetNames passes these names to ParseAttributes and FromXml, so they are the literal
        /// attribute names matched in XML. RX_license declares no typed properties, so callers
        /// reach these values by these names through RX_base.
        /// </summary>
        public enum AttributeKey
        {
            key,
            ctime, 
            type,
            expire,
            xmlblob,
            description,
            edition,
            version,
            customerid,
            customername,
            errorcode,
            maxgb,
            sizegb
        };

        /// <summary>
        /// Attributes’ bit OR Value
        /// </summary>
        public enum attrValue
        {
            /// <summary>
            /// Each value is a distinct power of two, so states combine with bitwise OR and are
            /// tested with AND. For example, Disabled | Offline gives 1 | 8 = 9; 9 &amp; 8 is
            /// nonzero while 9 &amp; 2 is zero.
            /// </summary>
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16
        };
     
        /// <summary>
        /// The navigator is read at its current position, which fromXml2List moves to each matched
        /// element in turn; an element without attributes is left unparsed.
        /// </summary>
        public RX_license(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
                this.ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv); 
        }

        /// <summary>
        /// Takes a whole XML string rather than a positioned navigator, giving FromXml the same
        /// AttributeKey names as the navigator constructor.
        /// </summary>
        public RX_license(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, System.Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_license()
            : base(NodeName)
        { }

        public static string NodeName
        { get { return "license"; } }


        /// <summary>
        /// Returns null, not an empty list, when no license element exists. Two license elements at
        /// different depths yield two objects in document order. LoadXml throws XmlException on
        /// malformed XML.
        /// </summary>
        public static List<RX_license> fromXml2List(string xml)
        {
            List<RX_license> aList = null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nav = doc.CreateNavigator();
            string strExpression = "//" + NodeName;
            XPathNodeIterator items = nav.Select(strExpression);

            if (items.Count > 0)
            {
                aList = new List<RX_license>();
                while (items.MoveNext())
                    aList.Add(new RX_license(items.Current));
            }
            return (aList);
        }

    }

    /// <summary>
    /// Only id and name get typed properties, and both are plain strings handed to SetAttribute
    /// without conversion; attr and ctime are parsed but have no accessor here.
    /// </summary>
    public class RX_licensemode : RX_base
    {
        public enum AttributeKey
        {
            id,
            name,
            attr,
            ctime
        };

        /// <summary>
        /// Attributes’ bit OR Value
        /// </summary>
        public enum attrValue
        {
            /// <summary>
            /// Two flag bits, so a combined value is 0, 1, 2 or 3, where 3 is Disabled |
            /// MarkForDelete.
            /// </summary>
            Disabled = 1,
            MarkForDelete = 2
        };


        public RX_licensemode(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                this.ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_licensemode(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, System.Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_licensemode()
            : base(NodeName)
        { }

        public static string NodeName
        { get { return "licensemode"; } }


        public static List<RX_licensemode> fromXml2List(string xml)
        {
            List<RX_licensemode> aList = null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nav = doc.CreateNavigator();
            string strExpression = "//" + NodeName;
            XPathNodeIterator items = nav.Select(strExpression);

            if (items.Count > 0)
            {
                aList = new List<RX_licensemode>();
                while (items.MoveNext())
                    aList.Add(new RX_licensemode(items.Current));
            }
            return (aList);
        }

        #region "Attribute Properties"
        /// <summary>
        /// Kept as a string, unlike the integer id on invoice items, so a non-numeric id reads back
        /// without a parse exception.
        /// </summary>
        public string P_id
        {
            get
            {
                return (GetAttribute(AttributeKey.id.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.id.ToString(), value);
            }
        }
        public string P_name
        {
            get
            {
                return (GetAttribute(AttributeKey.name.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.name.ToString(), value);
            }
        }
        #endregion
     }


    /// <summary>
    /// Holds an id, a licensemode_id and an agenttype_id. It declares no typed properties, so the
    /// three ids are read through RX_base by their AttributeKey names.
    /// </summary>
    public class RX_licensemode_agenttype : RX_base
    {
        public enum AttributeKey
        {
            id,
            licensemode_id,
            agenttype_id
        };

        public RX_licensemode_agenttype(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                this.ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_licensemode_agenttype(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, System.Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_licensemode_agenttype()
            : base(NodeName)
        { }

        public static string NodeName
        { get { return "licensemode_agenttype"; } }


        public static List<RX_licensemode_agenttype> fromXml2List(string xml)
        {
            List<RX_licensemode_agenttype> aList = null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nav = doc.CreateNavigator();
            string strExpression = "//" + NodeName;
            XPathNodeIterator items = nav.Select(strExpression);

            if (items.Count > 0)
            {
                aList = new List<RX_licensemode_agenttype>();
                while (items.MoveNext())
                    aList.Add(new RX_licensemode_agenttype(items.Current));
            }
            return (aList);
        }

    }


    /// <summary>
    /// Same shape as RX_licensemode_agenttype, but the second id is a user_id instead of an
    /// agenttype_id.
    /// </summary>
    public class RX_licensemode_user : RX_base
    {
        public enum AttributeKey
        {
            id,
            licensemode_id,
            user_id
        };

        public RX_licensemode_user(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                this.ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_licensemode_user(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, System.Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_licensemode_user()
            : base(NodeName)
        { }

        public static string NodeName
        { get { return "licensemode_user"; } }


        public static List<RX_licensemode_user> fromXml2List(string xml)
        {
            List<RX_licensemode_user> aList = null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nav = doc.CreateNavigator();
            string strExpression = "//" + NodeName;
            XPathNodeIterator items = nav.Select(strExpression);

            if (items.Count > 0)
            {
                aList = new List<RX_licensemode_user>();
                while (items.MoveNext())
                    aList.Add(new RX_licensemode_user(items.Current));
            }
            return (aList);
        }

    }

    /// <summary>
    /// Unlike RX_license, there is no constructor taking an XML string. community_id is in
    /// AttributeKey and so gets parsed, but it has no typed property.
    /// </summary>
    public class RX_license_limit_exceeded : RX_base
    {
        public enum AttributeKey
        {
            user_id,
            community_id,
            community_reseller,
            community_customer,
            istriallicense,
            account_id,
            dataagent_hostname,
            dataquota,
            selectedsize
        };

        /// <summary>
        /// The same 0 to 8 numbering appears in the starter, support and tracker classes; a number
        /// outside that range matches no member.
        /// </summary>
        public enum datasetStateValue
        {
            NotInstalled = 0,
            NotConfigured = 1, 
            Failed = 2, 
            NotConnected = 3, 
            Suspended = 4, 
            Killed = 5, 
            Maintenance = 6,
            Running = 7,
            Completed = 8
        }

        public RX_license_limit_exceeded(XPathNavigator nv)
            : base(NodeName)
        {
            // With no attributes nothing is parsed, so each getter falls back to its default or
            // throws from its parse call.
            if (nv.HasAttributes)
                this.ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_license_limit_exceeded()
            : base(NodeName)
        { }

        public static string NodeName
        { get { return "license_limit_exceeded"; } }

        /// <summary>
        /// Compiles the XPath expression before selecting, which yields the same nodes as passing
        /// the string directly; null comes back when nothing matches.
        /// </summary>
        public static List<RX_license_limit_exceeded> fromXml2List(string xml)
        {
            List<RX_license_limit_exceeded> aList = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nav = doc.CreateNavigator();
            XPathExpression exp = nav.Compile("//" + NodeName);
            XPathNodeIterator items = nav.Select(exp);

            if (items.Count > 0)
            {
                aList = new List<RX_license_limit_exceeded>();
                while (items.MoveNext())
                    aList.Add(new RX_license_limit_exceeded(items.Current));
            }
            return (aList);
        }

        #region "Attribute Properties"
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
        /// <summary>
        /// Read-only, so community_reseller and community_customer cannot be assigned through this
        /// class's properties.
        /// </summary>
        public string P_community_reseller
        {
            get
            {
                return GetAttribute(AttributeKey.community_reseller.ToString());
            }
        }
        public string P_community_customer
        {
            get
            {
                return GetAttribute(AttributeKey.community_customer.ToString());
            }
        }
        /// <summary>
        /// Only a null value or the exact string "0" reads as false. Anything else counts as true,
        /// so "1", "" and "false" all give true. The comparison is ordinal, so " 0" with a space is
        /// also true.
        /// </summary>
        public bool P_IsTrialLicense
        {
            get
            {
                string isTrialLicense = GetAttribute(AttributeKey.istriallicense.ToString());

                if (isTrialLicense != null && !isTrialLicense.Equals("0"))
                    return true;

                return false;
            }
        }
        public string P_account_id
        {
            get
            {
                return GetAttribute(AttributeKey.account_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.account_id.ToString(), value.ToString());
            }
        }
        public string P_dataagent_hostname
        {
            get
            {
                return GetAttribute(AttributeKey.dataagent_hostname.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.dataagent_hostname.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// A null or empty attribute reads as 0 instead of throwing. Any other text goes to
        /// long.Parse, so "1.5" or "abc" throws FormatException and a value beyond long's range
        /// throws OverflowException.
        /// </summary>
        public long P_dataquota
        {
            get
            {
                string strDataQuota = GetAttribute(AttributeKey.dataquota.ToString());

                if (strDataQuota != null && strDataQuota.Length > 0)
                    return long.Parse(strDataQuota);

                return 0;
            }
            set
            {
                SetAttribute(AttributeKey.dataquota.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// Recomputed from P_dataquota on each read, so it inherits the 0 default for a missing
        /// quota and the exceptions for a malformed one before FormatBytes formats it.
        /// </summary>
        public string P_dataquotaString
        {
            get { return FormatBytes(P_dataquota); }
        }
        /// <summary>
        /// Same null-or-empty rule as P_dataquota: selectedsize="" reads 0 and "2048" reads 2048.
        /// </summary>
        public long P_selectedSize
        {
            get
            {
                string strSelectedSize = GetAttribute(AttributeKey.selectedsize.ToString());

                if (strSelectedSize != null && strSelectedSize.Length > 0)
                    return long.Parse(strSelectedSize);

                return 0;
            }
            set
            {
                SetAttribute(AttributeKey.selectedsize.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// Recomputed through FormatBytes on every read; nothing is cached.
        /// </summary>
        public string P_selectedSizeString
        {
            get { return FormatBytes(P_selectedSize); }
        }
        #endregion
    }

    /// <summary>
    /// Shares the user, community, trial, account and hostname fields with
    /// RX_license_limit_exceeded, and adds datasetstate and startedsince.
    /// </summary>
    public class RX_license_starter : RX_base
    {
        public enum AttributeKey
        {
            user_id,
            community_id,
            community_reseller,
            community_customer,
            istriallicense,
            account_id,
            dataagent_hostname,
            datasetstate,
            startedsince,
        };

        /// <summary>
        /// P_datasetsStateString compares against these values one branch per member, so a member
        /// added here without a matching branch there reads as "Unknown".
        /// </summary>
        public enum datasetStateValue
        {
            NotInstalled = 0,
            NotConfigured = 1,
            Failed = 2,
            NotConnected = 3,
            Suspended = 4,
            Killed = 5,
            Maintenance = 6,
            Running = 7,
            Completed = 8
        }

        public RX_license_starter(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                this.ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_license_starter()
            : base(NodeName)
        { }

        public static string NodeName
        { get { return "license_starter"; } }

        public static List<RX_license_starter> fromXml2List(string xml)
        {
            List<RX_license_starter> aList = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nav = doc.CreateNavigator();
            XPathExpression exp = nav.Compile("//" + NodeName);
            XPathNodeIterator items = nav.Select(exp);

            if (items.Count > 0)
            {
                aList = new List<RX_license_starter>();
                while (items.MoveNext())
                    aList.Add(new RX_license_starter(items.Current));
            }
            return (aList);
        }

        #region "Attribute Properties"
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
        public string P_community_reseller
        {
            get
            {
                return GetAttribute(AttributeKey.community_reseller.ToString());
            }
        }
        public string P_community_customer
        {
            get
            {
                return GetAttribute(AttributeKey.community_customer.ToString());
            }
        }
        public bool P_IsTrialLicense
        {
            get
            {
                string isTrialLicense = GetAttribute(AttributeKey.istriallicense.ToString());

                if (isTrialLicense != null && !isTrialLicense.Equals("0"))
                    return true;

                return false;
            }
        }
        public string P_account_id
        {
            get
            {
                return GetAttribute(AttributeKey.account_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.account_id.ToString(), value.ToString());
            }
        }
        public string P_dataagent_hostname
        {
            get
            {
                return GetAttribute(AttributeKey.dataagent_hostname.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.dataagent_hostname.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// Returns -1 for a null or empty attribute, so a missing state stays distinct from
        /// NotInstalled, which is 0. For example, "7" reads 7 and "" reads -1.
        /// </summary>
        public int P_datasetsState
        {
            get
            {
                string strDatasetState = GetAttribute(AttributeKey.datasetstate.ToString());

                int datasetState = -1;

                if (strDatasetState != null && strDatasetState.Length > 0)
                    datasetState = int.Parse(strDatasetState);

                return datasetState;
            }
        }
        /// <summary>
        /// Parses the state the same way as P_datasetsState, then returns the name of the matching
        /// member. A -1 from a missing attribute, or any number outside 0 to 8 such as "9", falls
        /// through to "Unknown". A non-numeric value still throws from int.Parse.
        /// </summary>
        public string P_datasetsStateString
        {
            get
            {
                string strDatasetState = GetAttribute(AttributeKey.datasetstate.ToString());

                int datasetState = -1;

                if (strDatasetState != null && strDatasetState.Length > 0)
                    datasetState = int.Parse(strDatasetState);

                if (datasetState == (int) datasetStateValue.NotInstalled)
                    return datasetStateValue.NotInstalled.ToString();
                else if (datasetState == (int)datasetStateValue.NotConfigured)
                    return datasetStateValue.NotConfigured.ToString();
                else if (datasetState == (int)datasetStateValue.Failed)
                    return datasetStateValue.Failed.ToString();
                else if (datasetState == (int)datasetStateValue.NotConnected)
                    return datasetStateValue.NotConnected.ToString();
                else if (datasetState == (int)datasetStateValue.Suspended)
                    return datasetStateValue.Suspended.ToString();
                else if (datasetState == (int)datasetStateValue.Killed)
                    return datasetStateValue.Killed.ToString();
                else if (datasetState == (int)datasetStateValue.Maintenance)
                    return datasetStateValue.Maintenance.ToString();
                else if (datasetState == (int)datasetStateValue.Running)
                    return datasetStateValue.Running.ToString();
                else if (datasetState == (int)datasetStateValue.Completed)
                    return datasetStateValue.Completed.ToString();

                return "Unknown";
            }
        }
        /// <summary>
        /// double.Parse throws when the attribute is missing or malformed. A zero or negative
        /// timestamp returns DateTime.MinValue, and any positive value goes to RX_base.Parse for
        /// conversion.
        /// </summary>
        public System.DateTime P_StartedSince
        {
            get
            {
                double unixTimeStamp = double.Parse(GetAttribute(AttributeKey.startedsince.ToString()));
                if (unixTimeStamp <= 0)
                    return System.DateTime.MinValue;
                return RX_base.Parse(unixTimeStamp);
            }
        }
        #endregion
    }

    /// <summary>
    /// Like the starter class, but adds latefor, fileerrors and last_complete_task. It is the only
    /// class here whose timestamp property also has a setter.
    /// </summary>
    public class RX_license_support : RX_base
    {
        public enum AttributeKey
        {
            user_id,
            community_id,
            community_reseller,
            community_customer,
            istriallicense,
            account_id,
            dataagent_hostname,
            datasetstate,
            latefor,
            fileerrors,
            last_complete_task
        };


        public enum datasetStateValue
        {
            NotInstalled = 0,
            NotConfigured = 1,
            Failed = 2,
            NotConnected = 3,
            Suspended = 4,
            Killed = 5,
            Maintenance = 6,
            Running = 7,
            Completed = 8
        }

        public RX_license_support(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                this.ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_license_support()
            : base(NodeName)
        { }

        public static string NodeName
        { get { return "license_support"; } }

        public static List<RX_license_support> fromXml2List(string xml)
        {
            List<RX_license_support> aList = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nav = doc.CreateNavigator();
            XPathExpression exp = nav.Compile("//" + NodeName);
            XPathNodeIterator items = nav.Select(exp);

            if (items.Count > 0)
            {
                aList = new List<RX_license_support>();
                while (items.MoveNext())
                    aList.Add(new RX_license_support(items.Current));
            }
            return (aList);
        }

        #region "Attribute Properties"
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
        public string P_community_reseller
        {
            get
            {
                return GetAttribute(AttributeKey.community_reseller.ToString());
            }
        }
        public string P_community_customer
        {
            get
            {
                return GetAttribute(AttributeKey.community_customer.ToString());
            }
        }
        public bool P_IsTrialLicense
        {
            get
            {
                string isTrialLicense = GetAttribute(AttributeKey.istriallicense.ToString());

                // Same trial rule as the other license classes: only null or exactly "0" gives
                // false.
                if (isTrialLicense != null && !isTrialLicense.Equals("0"))
                    return true;

                return false;
            }
        }
        public string P_account_id
        {
            get
            {
                return GetAttribute(AttributeKey.account_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.account_id.ToString(), value.ToString());
            }
        }
        public string P_dataagent_hostname
        {
            get
            {
                return GetAttribute(AttributeKey.dataagent_hostname.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.dataagent_hostname.ToString(), value.ToString());
            }
        }
        public int P_datasetsState
        {
            get
            {
                string strDatasetState = GetAttribute(AttributeKey.datasetstate.ToString());

                int datasetState = -1;

                if (strDatasetState != null && strDatasetState.Length > 0)
                    datasetState = int.Parse(strDatasetState);

                return datasetState;
            }
        }
        public string P_datasetsStateString
        {
            get
            {
                string strDatasetState = GetAttribute(AttributeKey.datasetstate.ToString());

                int datasetState = -1;

                if (strDatasetState != null && strDatasetState.Length > 0)
                    datasetState = int.Parse(strDatasetState);

                if (datasetState == (int)datasetStateValue.NotInstalled)
                    return datasetStateValue.NotInstalled.ToString();
                else if (datasetState == (int)datasetStateValue.NotConfigured)
                    return datasetStateValue.NotConfigured.ToString();
                else if (datasetState == (int)datasetStateValue.Failed)
                    return datasetStateValue.Failed.ToString();
                else if (datasetState == (int)datasetStateValue.NotConnected)
                    return datasetStateValue.NotConnected.ToString();
                else if (datasetState == (int)datasetStateValue.Suspended)
                    return datasetStateValue.Suspended.ToString();
                else if (datasetState == (int)datasetStateValue.Killed)
                    return datasetStateValue.Killed.ToString();
                else if (datasetState == (int)datasetStateValue.Maintenance)
                    return datasetStateValue.Maintenance.ToString();
                else if (datasetState == (int)datasetStateValue.Running)
                    return datasetStateValue.Running.ToString();
                else if (datasetState == (int)datasetStateValue.Completed)
                    return datasetStateValue.Completed.ToString();

                return "Unknown";
            }
        }
        /// <summary>
        /// Read with int.Parse and no empty-value fallback, so a missing latefor throws instead of
        /// defaulting to 0 as P_dataquota does.
        /// </summary>
        public int P_LateFor
        {
            get
            {
                return (int.Parse(GetAttribute(AttributeKey.latefor.ToString())));
            }
            set
            {
                SetAttribute(AttributeKey.latefor.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// Read as long and, like P_LateFor, throws on a missing or non-numeric attribute.
        /// </summary>
        public long P_fileerrors
        {
            get
            {
                return (long.Parse(GetAttribute(AttributeKey.fileerrors.ToString())));
            }
            set
            {
                SetAttribute(AttributeKey.fileerrors.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// Getter and setter share a sentinel: DateTime.MinValue is written as 0, and 0 or any
        /// negative value reads back as DateTime.MinValue, so an unset time survives a round trip.
        /// Other values pass through ToUnixTimeStampMS on write and RX_base.Parse on read.
        /// </summary>
        public System.DateTime P_last_complete_task
        {
            get
            {
                double unixTimeStamp = double.Parse(GetAttribute(AttributeKey.last_complete_task.ToString()));
                if (unixTimeStamp <= 0)
                    return System.DateTime.MinValue;
                return RX_base.Parse(unixTimeStamp);
            }
            set
            {
                // Starting at 0 means DateTime.MinValue is stored as 0 and never reaches
                // ToUnixTimeStampMS.
                long unixTimeStamp = 0;

                if (value != System.DateTime.MinValue)
                    unixTimeStamp = ToUnixTimeStampMS(value);

                SetAttribute(AttributeKey.last_complete_task.ToString(), unixTimeStamp.ToString());
            }
        }
        #endregion
    }

    /// <summary>
    /// Same fields as the starter class, with taskstarttime in place of startedsince and an added
    /// fileerrors count that can be read and written.
    /// </summary>
    public class RX_license_tracker : RX_base
    {
        public enum AttributeKey
        {
            user_id,
            community_id,
            community_reseller,
            community_customer,
            istriallicense,
            account_id,
            dataagent_hostname,
            datasetstate,
            taskstarttime,
            fileerrors
        };


        public enum datasetStateValue
        {
            NotInstalled = 0,
            NotConfigured = 1,
            Failed = 2,
            NotConnected = 3,
            Suspended = 4,
            Killed = 5,
            Maintenance = 6,
            Running = 7,
            Completed = 8
        }

        public RX_license_tracker(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                this.ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_license_tracker()
            : base(NodeName)
        { }

        public static string NodeName
        { get { return "license_tracker"; } }

        public static List<RX_license_tracker> fromXml2List(string xml)
        {
            List<RX_license_tracker> aList = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nav = doc.CreateNavigator();
            XPathExpression exp = nav.Compile("//" + NodeName);
            XPathNodeIterator items = nav.Select(exp);

            if (items.Count > 0)
            {
                aList = new List<RX_license_tracker>();
                while (items.MoveNext())
                    aList.Add(new RX_license_tracker(items.Current));
            }
            return (aList);
        }

        #region "Attribute Properties"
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
        public string P_community_reseller
        {
            get
            {
                return GetAttribute(AttributeKey.community_reseller.ToString());
            }
        }
        public string P_community_customer
        {
            get
            {
                return GetAttribute(AttributeKey.community_customer.ToString());
            }
        }
        public bool P_IsTrialLicense
        {
            get
            {
                string isTrialLicense = GetAttribute(AttributeKey.istriallicense.ToString());

                if (isTrialLicense != null && !isTrialLicense.Equals("0"))
                    return true;

                return false;
            }
        }
        public string P_account_id
        {
            get
            {
                return GetAttribute(AttributeKey.account_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.account_id.ToString(), value.ToString());
            }
        }
        public string P_dataagent_hostname
        {
            get
            {
                return GetAttribute(AttributeKey.dataagent_hostname.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.dataagent_hostname.ToString(), value.ToString());
            }
        }
        public int P_datasetsState
        {
            get
            {
                string strDatasetState = GetAttribute(AttributeKey.datasetstate.ToString());

                // -1 is outside 0 to 8, so an absent state can never be mistaken for a real one
                // such as NotInstalled.
                int datasetState = -1;

                if (strDatasetState != null && strDatasetState.Length > 0)
                    datasetState = int.Parse(strDatasetState);

                return datasetState;
            }
        }
        public string P_datasetsStateString
        {
            get
            {
                string strDatasetState = GetAttribute(AttributeKey.datasetstate.ToString());

                int datasetState = -1;

                if (strDatasetState != null && strDatasetState.Length > 0)
                    datasetState = int.Parse(strDatasetState);

                // Each branch is an equality test on a distinct value, so at most one can match;
                // reordering them does not change the result.
                if (datasetState == (int)datasetStateValue.NotInstalled)
                    return datasetStateValue.NotInstalled.ToString();
                else if (datasetState == (int)datasetStateValue.NotConfigured)
                    return datasetStateValue.NotConfigured.ToString();
                else if (datasetState == (int)datasetStateValue.Failed)
                    return datasetStateValue.Failed.ToString();
                else if (datasetState == (int)datasetStateValue.NotConnected)
                    return datasetStateValue.NotConnected.ToString();
                else if (datasetState == (int)datasetStateValue.Suspended)
                    return datasetStateValue.Suspended.ToString();
                else if (datasetState == (int)datasetStateValue.Killed)
                    return datasetStateValue.Killed.ToString();
                else if (datasetState == (int)datasetStateValue.Maintenance)
                    return datasetStateValue.Maintenance.ToString();
                else if (datasetState == (int)datasetStateValue.Running)
                    return datasetStateValue.Running.ToString();
                else if (datasetState == (int)datasetStateValue.Completed)
                    return datasetStateValue.Completed.ToString();

                return "Unknown";
            }
        }
        /// <summary>
        /// Same rule as P_StartedSince: a zero or negative value gives DateTime.MinValue, while a
        /// missing one throws from double.Parse.
        /// </summary>
        public System.DateTime P_taskStartTime
        {
            get
            {
                double unixTimeStamp = double.Parse(GetAttribute(AttributeKey.taskstarttime.ToString()));
                if (unixTimeStamp <= 0)
                    return System.DateTime.MinValue;
                return RX_base.Parse(unixTimeStamp);
            }
        }
        public long P_fileerrors
        {
            get
            {
                // Unlike P_dataquota, there is no empty-string fallback; long.Parse throws when
                // the count is missing.
                return (long.Parse(GetAttribute(AttributeKey.fileerrors.ToString())));
            }
            set
            {
                SetAttribute(AttributeKey.fileerrors.ToString(), value.ToString());
            }
        }
        #endregion
    }
}
