/*
 * Maps a "dataagentrouting" element, holding a data agent id, a data server id and an integer
 * precedence, onto RX_base's attribute map. Objects are built only from an XPath node. The P_
 * properties convert the stored strings to ints, a status word and a DateTime.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_dataagentrouting : RX_base
    {
        public static String NodeName
        {
            get { return "dataagentrouting"; }
        }
        /// <summary>
        /// The constructor reads every name listed here from the node.
        /// </summary>
        public enum AttributeKey
        {
            id,
            dataagent_id,
            dataserver_id,
            precedence,
            attr,
            ctime,
            runningstreams
        };

        public enum attrValue
        {
            Disabled = 0x0001,
            MarkForDelete = 0x0002,
            Detached = 0x0004,
            Offline = 0x0008,
            NotExist = 0x0010
        };

        /// <summary>
        /// Nothing is parsed when the node has no attributes, so getters then return null or throw.
        /// </summary>
        public RX_dataagentrouting(XPathNavigator nv)
            : base(RX_dataagentrouting.NodeName)
        {
            if (nv.HasAttributes == true)
            {
                ParseAttributes(Enum.GetNames(typeof(RX_dataagentrouting.AttributeKey)), nv);
            }
        }

        public String P_id
        {
            get { return GetAttribute(RX_dataagentrouting.AttributeKey.id.ToString()); }
            set { SetAttribute(RX_dataagentrouting.AttributeKey.id.ToString(), value.ToString()); }
        }

        public String P_dataagent_id
        {
            get { return GetAttribute(RX_dataagentrouting.AttributeKey.dataagent_id.ToString()); }
            set { SetAttribute(RX_dataagentrouting.AttributeKey.dataagent_id.ToString(), value.ToString()); }
        }

        public String P_dataserver_id
        {
            get { return GetAttribute(RX_dataagentrouting.AttributeKey.dataserver_id.ToString()); }
            set { SetAttribute(RX_dataagentrouting.AttributeKey.dataserver_id.ToString(), value.ToString()); }
        }

        /// <summary>
        /// The precedence attribute must be present and numeric, or int.Parse throws.
        /// </summary>
        public int P_precedence
        {
            get { return int.Parse(GetAttribute(RX_dataagentrouting.AttributeKey.precedence.ToString())); }
            set { SetAttribute(RX_dataagentrouting.AttributeKey.precedence.ToString(), value.ToString()); }
        }

        public int P_attr
        {
            get { return int.Parse(GetAttribute(RX_dataagentrouting.AttributeKey.attr.ToString())); }
            set { SetAttribute(RX_dataagentrouting.AttributeKey.attr.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Uses the same precedence as the other attr decoders: Offline, MarkForDelete, Disabled,
        /// Detached, otherwise "Enabled". For example, attr 12 (Offline plus Detached) gives
        /// "Offline".
        /// </summary>
        public String P_attrString
        {
            get
            {
                int v_attr = this.P_attr;
                if ((v_attr & (int)RX_dataagentrouting.attrValue.Offline) > 0)
                    return RX_dataagentrouting.attrValue.Offline.ToString();
                else if ((v_attr & (int)RX_dataagentrouting.attrValue.MarkForDelete) > 0)
                    return RX_dataagentrouting.attrValue.MarkForDelete.ToString();
                else if ((v_attr & (int)RX_dataagentrouting.attrValue.Disabled) > 0)
                    return RX_dataagentrouting.attrValue.Disabled.ToString();
                else if ((v_attr & (int)RX_dataagentrouting.attrValue.Detached) > 0)
                    return RX_dataagentrouting.attrValue.Detached.ToString();
                else
                    return "Enabled";
            }
        }

        /// <summary>
        /// Stored as milliseconds since 1970 UTC. A stored value of zero or less reads as
        /// DateTime.MinValue, and setting MinValue writes "0".
        /// </summary>
        public DateTime P_ctime
        {
            get
            {
                // double.Parse throws if ctime was never set, because GetAttribute then returns
                // null.
                double value = double.Parse(GetAttribute(RX_dataagentrouting.AttributeKey.ctime.ToString()));
                if (value <= 0)
                    return DateTime.MinValue;
                return Parse(value);
            }
            set
            {
                long value1 = 0;
                if (value != DateTime.MinValue)
                    value1 = ToUnixTimeStampMS(value);
                SetAttribute(RX_dataagentrouting.AttributeKey.ctime.ToString(), value1.ToString());
            }
        }

    }
}
