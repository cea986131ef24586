/*
 * Represents an alert element as an RX_base attribute record: an event code, community, user and
 * role references, two free-text values and a creation time. A record is built from a navigator,
 * built from an XML string or starts empty, and fromXml2List collects every alert element of a
 * document in document order. Numeric properties parse the stored text on each read, and the time
 * property converts through the base timestamp helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable]
    public class RX_alert : RX_base
    {
        public enum AttributeKey
        {
            id, /* eoid */
            eventcode_id, /* uint32 */
            community_id, /* eoid */
            user_id, /* eoid */
            role_id, /* eoid */
            value1, /* string(512) */
            value2, /* string(512) */
            ctime, /* uint32 */
        }

        /// <summary>
        /// Bit flags for the attr value. For example, 3 means Disabled plus MarkForDelete.
        /// </summary>
        public enum attrValue
        {
            Disabled = (1 << 0),
            MarkForDelete = (1 << 1),
            Detached = (1 << 2),
            Offline = (1 << 3),
        }

        public RX_alert(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_alert(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_alert()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get
            {
                return "alert";
            }
        }

        /// <summary>
        /// Compares only the id attribute as text, not the parsed P_id, so ids "5" and "05" are
        /// unequal. An argument that is not an RX_alert throws InvalidCastException from the cast.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            RX_alert rx = (RX_alert)obj;
            return GetAttribute(AttributeKey.id.ToString()).Equals(rx.GetAttribute(AttributeKey.id.ToString()));
        }

        /// <summary>
        /// Returns null, not an empty list, when no alert element is present. Unparseable XML
        /// throws from LoadXml, and with XmlResolver set to null no external entities are fetched.
        /// </summary>
        public static List<RX_alert> fromXml2List(string xml)
        {
            List<RX_alert> objs = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xml);
            XPathNavigator nv = xmlDoc.CreateNavigator();

            //Create a query.
            string sortExpr = "//" + NodeName;

            //Select the nodes
            XPathNodeIterator iterator = nv.Select(sortExpr);
            if (iterator.Count > 0)
            {
                objs = new List<RX_alert>();
                while (iterator.MoveNext())
                {
                    objs.Add(new RX_alert(iterator.Current));
                }
            }
            return objs;
        }

        /// <summary>
        /// Id and event code are parsed with Int32.Parse on each read, so values beyond the int
        /// range throw OverflowException and non-numeric text throws FormatException.
        /// </summary>
        public int P_id
        {
            get
            {
                return Int32.Parse(GetAttribute(AttributeKey.id.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.id.ToString(), value.ToString());
            }
        }

        public int P_eventcode_id
        {
            get
            {
                return Int32.Parse(GetAttribute(AttributeKey.eventcode_id.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.eventcode_id.ToString(), value.ToString());
            }
        }

        /// <summary>
        /// The reference and value setters store the assigned string directly, whereas the int
        /// setters convert with ToString.
        /// </summary>
        public String P_community_id
        {
            get
            {
                return GetAttribute(AttributeKey.community_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.community_id.ToString(), value);
            }
        }

        public String P_user_id
        {
            get
            {
                return GetAttribute(AttributeKey.user_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.user_id.ToString(), value);
            }
        }

        public String P_role_id
        {
            get
            {
                return GetAttribute(AttributeKey.role_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.role_id.ToString(), value);
            }
        }

        public String P_value1
        {
            get
            {
                return GetAttribute(AttributeKey.value1.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.value1.ToString(), value);
            }
        }

        public String P_value2
        {
            get
            {
                return GetAttribute(AttributeKey.value2.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.value2.ToString(), value);
            }
        }      

        /// <summary>
        /// Zero or negative stored values read as DateTime.MinValue, and setting MinValue stores 0,
        /// so an unset time survives a round trip. Other values pass through the base Parse and
        /// ToUnixTimeStampMS helpers.
        /// </summary>
        public DateTime P_ctime
        {
            get
            {
                double ts = double.Parse(GetAttribute(AttributeKey.ctime.ToString()));
                if (ts <= 0)
                    return DateTime.MinValue;
                else
                    return Parse(ts);
            }
            set
            {
                long ts = 0;
                if (value != DateTime.MinValue)
                    ts = ToUnixTimeStampMS(value);
                SetAttribute(AttributeKey.ctime.ToString(), ts.ToString());
            }
        }
    }
}
