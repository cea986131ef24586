/*
 * Models the console_report_community_get element over RX_base, with fourteen attribute keys and
 * typed accessors for seven of them. The string accessors read and write through GetAttribute and
 * SetAttribute unchanged, while outputformat and deliverymethod are stored as text and parsed to
 * int on read. The constructors set the element name and parse the AttributeKey names from a
 * navigator or an XML string.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_report_community_get : RX_base
    {
        /// <summary>
        /// Each accessor uses AttributeKey.X.ToString(), which gives the member name, so the
        /// accessors and the parser share the same key strings.
        /// </summary>
        public enum AttributeKey
        {
            id,
            community_id,
            includechildcommunity,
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
            message,
        }

        public static string NodeName
        {
            get
            {
                return "console_report_community_get";
            }
        }

        /// <summary>
        /// String setters call value.ToString(), so assigning null throws NullReferenceException.
        /// </summary>
        public string P_id
        {
            get { return GetAttribute(AttributeKey.id.ToString()); }
            set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }
        public string P_community_id
        {
            get { return GetAttribute(AttributeKey.community_id.ToString()); }
            set { SetAttribute(AttributeKey.community_id.ToString(), value.ToString()); }
        }

        /// <summary>
        /// int.Parse reads the stored text, so "2" gives 2 and non-numeric text throws
        /// FormatException. The setter writes the number back with ToString, so 2 becomes "2".
        /// </summary>
        public int P_outputformat
        {
            get { return int.Parse(GetAttribute(AttributeKey.outputformat.ToString())); }
            set { SetAttribute(AttributeKey.outputformat.ToString(), value.ToString()); }
        }

        /// <summary>
        /// This follows the same int round trip as P_outputformat.
        /// </summary>
        public int P_deliverymethod
        {
            get { return int.Parse(GetAttribute(AttributeKey.deliverymethod.ToString())); }
            set { SetAttribute(AttributeKey.deliverymethod.ToString(), value.ToString()); }
        }

        public string P_reportname
        {
            get { return GetAttribute(AttributeKey.reportname.ToString()); }
            set { SetAttribute(AttributeKey.reportname.ToString(), value.ToString()); }
        }
        public string P_user_id
        {
            get { return GetAttribute(AttributeKey.user_id.ToString()); }
            set { SetAttribute(AttributeKey.user_id.ToString(), value.ToString()); }
        }
        public string P_notes
        {
            get { return GetAttribute(AttributeKey.notes.ToString()); }
            set { SetAttribute(AttributeKey.notes.ToString(), value.ToString()); }
        }



        public RX_console_report_community_get(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_report_community_get(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_report_community_get() : base(NodeName)
        {
        }

    }
}
