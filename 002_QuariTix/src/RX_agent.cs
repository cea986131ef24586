/*
 * Maps one agent element to and from an RX_base attribute record and exposes typed properties over
 * its attributes. Every constructor names the base record agent. The navigator and string
 * constructors fill it through the base parsing helpers using the AttributeKey names, and
 * fromXml2List builds one record per agent element found anywhere in a document. Integer and time
 * properties convert between stored text and numbers on each access, so a non-numeric value
 * surfaces only when the property is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable]
    public class RX_agent : RX_base
    {
        /// <summary>
        /// The member names double as the attribute names: every accessor below calls ToString on a
        /// member, and the constructors pass all the names to the base parsing helpers.
        /// </summary>
        public enum AttributeKey
        {
            id,/* uint64 */
            dataagent_id, /* uint64 */
            agenttype_id, /* uint64 */
            name, /* string(105) */
            attr,/* string(3) */
            ctime,/* unit32 */
            allowdbackupmodes /*int*/
        }

        /// <summary>
        /// Bit flags held in the attr attribute. A value may combine several flags; for example, 5
        /// is Disabled plus Detached.
        /// </summary>
        public enum attrValue
        {
            Disabled = (1 << 0),
            MarkForDelete = (1 << 1),
            Detached = (1 << 2),
            Offline = (1 << 3)
        }

        public RX_agent(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_agent(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_agent()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get
            {
                return "agent";
            }
        }

        /// <summary>
        /// Two agents are equal when their id attribute text matches, and other attributes are
        /// ignored. An argument that is not an RX_agent throws InvalidCastException from the cast.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            RX_agent agent = (RX_agent)obj;
            return GetAttribute(AttributeKey.id.ToString()).Equals(agent.GetAttribute(AttributeKey.id.ToString()));
        }
        public override String ToString()
        {
            return P_name;
        }

        /// <summary>
        /// Returns null rather than an empty list when the document has no agent element, so
        /// callers must check for null; otherwise elements are added in document order. Malformed
        /// XML makes LoadXml throw, and with XmlResolver set to null no external DTDs or entities
        /// are fetched.
        /// </summary>
        public static List<RX_agent> fromXml2List(string xml)
        {
            List<RX_agent> objs = null;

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
                objs = new List<RX_agent>();
                while (iterator.MoveNext())
                {
                    objs.Add(new RX_agent(iterator.Current));
                }
            }
            return objs;
        }

        public String P_id
        {
            get
            {
                return GetAttribute(AttributeKey.id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.id.ToString(), value);
            }
        }

        public String P_dataagent_id
        {
            get
            {
                return GetAttribute(AttributeKey.dataagent_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.dataagent_id.ToString(), value);
            }
        }

        public int P_agenttype_id
        {
            get
            {
                return int.Parse(GetAttribute(AttributeKey.agenttype_id.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.agenttype_id.ToString(), value.ToString());
            }
        }

        public String P_name
        {
            get
            {
                return GetAttribute(AttributeKey.name.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.name.ToString(), value);
            }
        }

        /// <summary>
        /// A null or empty value reads as 0. Any other text must parse as an int, or int.Parse
        /// throws.
        /// </summary>
        public int P_allowdbackupmodes
        {
            get
            {
                String str = GetAttribute(AttributeKey.allowdbackupmodes.ToString());
                if (String.IsNullOrEmpty(str))
                    return 0;
                return int.Parse(str);
            }
            set
            {
                SetAttribute(AttributeKey.allowdbackupmodes.ToString(), value.ToString());
            }
        }

        public int P_attr
        {
            get
            {
                return int.Parse(GetAttribute(AttributeKey.attr.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.attr.ToString(), value.ToString());
            }
        }

        /// <summary>
        /// Reports a single state even when several flags are set, checking Offline, MarkForDelete,
        /// Disabled and Detached in that order. For example, attr 9 (Disabled and Offline) gives
        /// Offline, attr 5 (Disabled and Detached) gives Disabled, and attr 0 gives Enabled.
        /// </summary>
        public String P_attrString
        {
            get
            {
                int attrVal = this.P_attr;

                if ((attrVal & (int)attrValue.Offline) > 0)
                    return attrValue.Offline.ToString();                
                else if ((attrVal & (int)attrValue.MarkForDelete) > 0)
                    return attrValue.MarkForDelete.ToString();
                else if ((attrVal & (int)attrValue.Disabled) > 0)
                    return attrValue.Disabled.ToString();
                else if ((attrVal & (int)attrValue.Detached) > 0)
                    return attrValue.Detached.ToString();
                return "Enabled";
            }
        }

        /// <summary>
        /// Zero or negative stored values read as DateTime.MinValue, and setting MinValue writes 0,
        /// so an unset time survives a round trip. Other values go through the base Parse and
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
                if (!(value == DateTime.MinValue))
                    ts = ToUnixTimeStampMS(value);
                SetAttribute(AttributeKey.ctime.ToString(), ts.ToString());
            }
        }   
    }
}
