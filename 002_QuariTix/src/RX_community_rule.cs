/*
 * Wraps a community_rule XML element in an RX_base attribute set with typed P_ properties for its
 * id, type, contents, status and time. Objects are filled from a navigator (only when attributes
 * exist) or from an XML string, both through the AttributeKey names. fromXml2List builds one
 * object per matched element. The ctime property converts between stored numbers and DateTime,
 * with 0 standing for DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    /// <summary>
    /// community rule info
    /// </summary>
    public class RX_community_rule : QuariTix.RX_base
    {       
        public enum AttributeKey
        {
            id,
            community_id,
            type,
            contents,
            status,
            ctime,

        }

        /// <summary>
        /// None is 0 and the others are powers of two from 1 to 16, so types can be combined in one
        /// int; for example, DataAgentLicense | BackupMode = 10. P_type returns the raw int, not
        /// this enum.
        /// </summary>
        public enum typeValue
        {
            None = 0,
            NewDataAgentRule = 1,
            DataAgentLicense = 2,
            AgentLicense = 4,
            BackupMode = 8,
            PublicCloudStorage = 16
        }

        /// <summary>
        /// By position, Disabled is 0 and Enabled is 1, which matches the int that P_status reads.
        /// </summary>
        public enum statusValue
        {
            Disabled,
            Enabled
        }

        public static string NodeName
        {
            get
            {
                return "community_rule";
            }
        }

        public RX_community_rule():base(NodeName)
        {
        }

        /// <summary>
        /// read from xml navigator
        /// </summary>
        public RX_community_rule(XPathNavigator nv): base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_community_rule.AttributeKey)), nv);
            }
        }

        /// <summary>
        /// read from xml
        /// </summary>
        public RX_community_rule(string xml) : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_community_rule.AttributeKey)));
        }

        /// <summary>
        /// convert xml string into List
        /// </summary>
        public static List<RX_community_rule> fromXml2List(string xml)
        {
            // The list is created only once at least one community_rule element is found, so an
            // empty result comes back as null.
            List<RX_community_rule> List = null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XPathNavigator nav = doc.CreateNavigator();
            String expr = "//" + NodeName;

            XPathNodeIterator nodes = nav.Select(expr);
            if (nodes.Count > 0)
            {
                List = new List<RX_community_rule>();
                while (nodes.MoveNext())
                {
                    RX_community_rule r = new RX_community_rule(nodes.Current);
                    List.Add(r);
                }
            }


            return List;
        }

        public string P_id
        {
            get { return GetAttribute(AttributeKey.id.ToString()); }
            set { SetAttribute(AttributeKey.id.ToString(), value); }
        }


        public string P_community_id
        {
            get { return GetAttribute(AttributeKey.community_id.ToString()); }
            set { SetAttribute(AttributeKey.community_id.ToString(), value); }
        }

        public int P_type
        {
            // Int32.Parse throws if the type attribute is missing or not a whole number.
            get { return Int32.Parse(GetAttribute(AttributeKey.type.ToString()));}
            set { SetAttribute(AttributeKey.type.ToString(), value.ToString()); }
        }

        public string P_contents
        {
            get { return GetAttribute(AttributeKey.contents.ToString()); }
            // The setter stores RX_base.FormatXml applied to the value, not the raw text, while
            // the getter returns the stored text unchanged.
            set { SetAttribute(AttributeKey.contents.ToString(), RX_base.FormatXml(value.ToString())); }
        }


        public int P_status
        {
            get { return Int32.Parse(GetAttribute(AttributeKey.status.ToString())); }
            set { SetAttribute(AttributeKey.status.ToString(), value.ToString()); }
        }

        public DateTime P_ctime
        {
            get
            {
                // double.Parse throws if the attribute is absent or not numeric. Zero or a
                // negative number means no time and comes back as DateTime.MinValue; a positive
                // value goes through Parse.
                double val = double.Parse(GetAttribute(AttributeKey.ctime.ToString()));
                if (val <= 0)
                    return DateTime.MinValue;
                else
                    return Parse(val);
            }
            set
            {
                // DateTime.MinValue is written as 0, so it reads back as MinValue through the
                // getter's <= 0 check; any other time is stored through ToUnixTimeStampMS.
                long val = 0;
                if (value != DateTime.MinValue)
                    val = ToUnixTimeStampMS(value);

                SetAttribute(AttributeKey.ctime.ToString(), val.ToString());
            }
        }

    }


}
