/*
 * Wraps a "role" element as typed properties over string attributes kept by RX_base, and turns an
 * XML document into a list of roles. The navigator constructor copies the AttributeKey attributes
 * from an element, while the empty constructor creates a role to be filled through the setters.
 * P_attrString derives a single status from the attr flags, and ToString returns the name.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;

namespace QuariTix
{
    [Serializable()]
    public class RX_role : RX_base 
    {
        #region "declaration"
        public enum AttributeKey
        {
            id,
            name,
            attr,
            ctime,
            notes,
        }

        #endregion

        #region Constructor/Initialization
        public static string NodeName
        {
            get
            {
                return "role";
            }
        }
        public RX_role()
            : base(RX_role.NodeName)
        {
        }

        public RX_role(XPathNavigator nv)
            : base(RX_role.NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(RX_role.AttributeKey)), nv);


        }
        #endregion

        #region XML Convertor
        /// <summary>
        /// Selects role elements at any depth in document order, and returns null rather than an
        /// empty list when none match.
        /// </summary>
        public static List<RX_role> fromXml2List(string xml)
        {
            List<RX_role> lst = null;
            XmlDocument oXmlDoc = new XmlDocument();
            oXmlDoc.LoadXml(xml);
            XPathNavigator nv = oXmlDoc.CreateNavigator();
            string nodePath = string.Format("//{0}", RX_role.NodeName);
            XPathNodeIterator iterate = nv.Select(nodePath);
            if (iterate.Count > 0)
            {
                lst = new List<RX_role>();
                while (iterate.MoveNext())
                {
                    RX_role nn = new RX_role(iterate.Current);
                    lst.Add(nn);
                }
            }
            return lst;
        }

        #endregion
 
        #region User-defined helpers
        public string P_id
        {
            get
            {
                return GetAttribute(RX_role.AttributeKey.id.ToString());
            }
            set
            {
                SetAttribute(RX_role.AttributeKey.id.ToString(), value.ToString());
            }
        }
        public string P_name
        {
            get
            {
                return GetAttribute(RX_role.AttributeKey.name.ToString());
            }
            set
            {
                // The name goes through FormatXml before it is stored; notes get the same
                // treatment, while id and attr do not.
                SetAttribute(RX_role.AttributeKey.name.ToString(), FormatXml(value.ToString()));
            }
        }
        public int P_attr
        {
            get
            {
                // int.Parse throws FormatException if attr is empty or not a whole number, which
                // also makes P_attrString throw.
                return int.Parse(GetAttribute(RX_role.AttributeKey.attr.ToString()));
            }
            set
            {
                SetAttribute(RX_role.AttributeKey.attr.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// The bits can be combined; for example 5 is Disabled | SystemUser.
        /// </summary>
        public enum attrValue
        {
            Disabled = 0x00000001,
            MarkForDelete = 0x00000002,
            SystemUser = 0x00000004,
        }

        /// <summary>
        /// Checks SystemUser first, then MarkForDelete, then Disabled. So attr 5 (Disabled +
        /// SystemUser) gives "SystemUser" and attr 3 gives "MarkForDelete"; with none of these bits
        /// set, as for 0, it returns "Enabled".
        /// </summary>
        public string P_attrString
        {
            get
            {
                int nAttr = P_attr;
                if ((nAttr & (int)attrValue.SystemUser) > 0)
                    return attrValue.SystemUser.ToString();
                else if ((nAttr & (int)attrValue.MarkForDelete) > 0)
                    return attrValue.MarkForDelete.ToString();
                else if ((nAttr & (int)attrValue.Disabled) > 0)
                    return attrValue.Disabled.ToString();
                else
                    return "Enabled";
            }
        }
        public DateTime P_ctime
        {
            get
            {
                // Zero or a negative value means no time and maps to DateTime.MinValue; other
                // values go through Parse.
                double ctime = double.Parse(GetAttribute(RX_role.AttributeKey.ctime.ToString()));
                if (ctime <= 0)
                    return DateTime.MinValue;
                else
                    return Parse(ctime);
            }
            set
            {
                //get Unix Timestamp
                long timestamp = 0;
                // MinValue is stored as 0, so it round-trips through the getter.
                if (value != DateTime.MinValue)
                    timestamp = ToUnixTimeStampMS(value);
                SetAttribute(RX_role.AttributeKey.ctime.ToString(), timestamp.ToString());
            }
        }
        public string P_notes
        {
            get
            {
                return GetAttribute(RX_role.AttributeKey.notes.ToString());
            }
            set
            {
                SetAttribute(RX_role.AttributeKey.notes.ToString(), FormatXml(value.ToString()));
            }
        }
        #endregion
        /// <summary>
        /// Returns the name attribute, so string formatting and concatenation of a role show its
        /// name.
        /// </summary>
        public override String ToString()
        {
            return this.GetAttribute(RX_role.AttributeKey.name.ToString());
        }
    }
}
