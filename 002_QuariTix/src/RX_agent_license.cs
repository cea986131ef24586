/*
 * Wraps an agent_license element as an RX_base attribute record, with typed accessors for its id,
 * its licensed and used counts and its datasets text. The navigator and string constructors fill
 * the record through the base parsing helpers using the AttributeKey names. The parameterless
 * constructor leaves the record for the setters to fill.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable]
    public class RX_agent_license : RX_base
    {
        public enum AttributeKey
        {
            id, /* id is 32 hex string */
            licensed,
            used,
            datasets
        }

        public RX_agent_license(XPathNavigator nv) :
            base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_agent_license(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_agent_license()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get
            {
                return "agent_license";
            }
        }

        public string P_id
        {
            get { return GetAttribute(AttributeKey.id.ToString()); }
            set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Reads parse the stored text on every access, so a non-integer licensed or used value
        /// throws from int.Parse at that point.
        /// </summary>
        public int P_licensed
        {
            get { return int.Parse(GetAttribute(AttributeKey.licensed.ToString())); }
            set { SetAttribute(AttributeKey.licensed.ToString(), value.ToString()); }
        }

        public int P_used
        {
            get { return int.Parse(GetAttribute(AttributeKey.used.ToString())); }
            set { SetAttribute(AttributeKey.used.ToString(), value.ToString()); }
        }

        /// <summary>
        /// The string setters here call value.ToString(), so assigning null throws
        /// NullReferenceException.
        /// </summary>
        public string P_datasets
        {
            get { return GetAttribute(AttributeKey.datasets.ToString()); }
            set { SetAttribute(AttributeKey.datasets.ToString(), value.ToString()); }
        }
    }
}
