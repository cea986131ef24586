/*
 * Wraps a "retention" element, with properties for its community, entity, type and value
 * attributes over strings kept by RX_base, and turns an XML document into a list of such objects.
 * Constructors pass NodeName to the base and copy attributes from a navigator or from an XML
 * string, limited to the AttributeKey names. The retention type is stored as an integer code, and
 * typeValue names some of those codes.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;

namespace QuariTix
{
    [Serializable()]
    public class RX_retention : RX_base
    {
        
        #region "declaration"
        public enum AttributeKey
        {
            id,
            name,
            cloud_id,
            community_id,
            entity_id,
            retention_type,
            retention_value,
            attr,
            ctime,
        }

        #endregion

        #region Constructor/Initialization
        public static string NodeName
        {
            get
            {
                return "retention";
            }
        }
        public RX_retention(XPathNavigator nv) : base(RX_retention.NodeName)
        {
            // An element with no attributes leaves the object holding only its node name.
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(RX_retention.AttributeKey)), nv);
        }
        public RX_retention(string xml)
            : base(RX_retention.NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(RX_retention.AttributeKey)));
        }
        public RX_retention()
            : base(RX_retention.NodeName)
        {
        }
        #endregion

 
        #region XML Convertor
        /// <summary>
        /// The path is compiled once into an XPathExpression and selects retention elements at any
        /// depth, kept in document order. When nothing matches it returns null, not an empty list,
        /// and malformed XML makes LoadXml throw.
        /// </summary>
        public static List<RX_retention> fromXml2List(string xml)
        {
            List<RX_retention> lst = null;
            XmlDocument oXmlDoc = new XmlDocument();
            oXmlDoc.LoadXml(xml);
            XPathNavigator nv = oXmlDoc.CreateNavigator();
            XPathExpression nodePath = nv.Compile(string.Format("//{0}", RX_retention.NodeName));
            XPathNodeIterator iterate = nv.Select(nodePath);
            if (iterate.Count > 0)
            {
                lst = new List<RX_retention>();
                while (iterate.MoveNext())
                {
                    RX_retention nn = new RX_retention(iterate.Current);
                    lst.Add(nn);
                }
            }
            return lst;
        }

        #endregion

        #region User-defined helpers
        public string P_community_id
        {
            get
            {
                return GetAttribute(RX_retention.AttributeKey.community_id.ToString());
            }
            set
            {
                SetAttribute(RX_retention.AttributeKey.community_id.ToString(), value.ToString());
            }
        }
        public string P_entity_id
        {
            get
            {
                return GetAttribute(RX_retention.AttributeKey.entity_id.ToString());
            }
            set
            {
                SetAttribute(RX_retention.AttributeKey.entity_id.ToString(), value.ToString());
            }
        }
        public int P_retention_type
        {
            get
            {
                // int.Parse throws FormatException on empty or non-numeric text; compare the
                // result with the typeValue members.
                return int.Parse(GetAttribute(RX_retention.AttributeKey.retention_type.ToString()));
            }
            set
            {
                SetAttribute(RX_retention.AttributeKey.retention_type.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// Kept as a string, with no numeric check in either direction.
        /// </summary>
        public string P_retention_value
        {
            get
            {
                return GetAttribute(RX_retention.AttributeKey.retention_value.ToString());
            }
            set
            {
                SetAttribute(RX_retention.AttributeKey.retention_value.ToString(), value.ToString());
            }
        }

        /// <summary>
        /// Only two flags are defined for retention, bits 1 and 2, which may be combined as 3.
        /// </summary>
        public enum attrValue
        {
            Disabled = 0x00000001,
            MarkForDelete = 0x00000002,
        }

        /// <summary>
        /// The values are not contiguous; they are explicit codes matched against P_retention_type,
        /// so members must keep their numbers when new ones are added.
        /// </summary>
        public enum typeValue
        {
            Default_Event_ByTime = 3,
            Default_User_Activity_ByTime = 4,
            Default_Task_History_ByTime = 5,
            Default_Report_History_ByTime = 6,
            Default_DataSet_Retention_ByTime = 7,
            Default_Office_365_Retention_ByTime = 8,
            DataSet_Retention_ByTime = 52,
        }
        #endregion
   
    }
}
