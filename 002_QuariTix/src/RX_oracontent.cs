/*
 * Maps "oracontent" elements to records. The navigator and string constructors pass the
 * AttributeKey names to ParseAttributes or FromXml. fromXml2List builds one record per matching
 * element in document order, without sorting. Read-only properties return identifiers and database
 * details through GetAttribute.
 */
using System;
using System.Collections.Generic;


using System.Xml.XPath;
using System.Xml;
namespace QuariTix
{
    /// <summary>
    /// ORacle data sources
    /// </summary>
    public class RX_oracontent : RX_base
    {
        // id: Record ID
        // dataset_id: Dataset
        // dsname: name in SAM
        // instance: Instance name
        // attr: 1 Disabled[1], 2 MarkForDelete[2] , 4 Detached , 8 Offline(file maps are incomplete)
        // ctime: create time / snapshot time for recovery
        //
        // dbname
        // dbversion
        // dblevel

        public enum AttributeKey
        {
            /// <summary>
            /// username, pwd, port, dbedition, refdbname and lastprunetime are also keys passed to
            /// ParseAttributes and FromXml, beside those in the header list.
            /// </summary>
            id,
            dataset_id,
            dsname,
            instance,
            dbname,
            username,
            pwd,
            port,
            dbversion,
            dblevel,
            dbedition,
            attr,

            ctime,
            refdbname,
            lastprunetime,
        }

        /// <summary>
        /// Bit values. For example, 24 is 8 (Offline) plus 16 (NotExist).
        /// </summary>
        public enum attrValue
        {
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16,
        }


        public RX_oracontent(XPathNavigator nv) :
            base(RX_oracontent.NodeName)
        {
            if (nv.HasAttributes) ParseAttributes(Enum.GetNames(typeof(RX_oracontent.AttributeKey)), nv);
        }

        public RX_oracontent(string xml) :
            base(RX_oracontent.NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(RX_oracontent.AttributeKey)));
        }

        public RX_oracontent() :
            base(RX_oracontent.NodeName)
        {

        }
        

        public static string NodeName
        {
            get
            {
                return "oracontent";
            }
        }

        public static List<RX_oracontent> fromXml2List(string xml)
        {
            List<RX_oracontent> retV = null;

            // Create an XML document from the XML string
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // Select the nodes
            XPathNavigator nav = doc.CreateNavigator();
            string exp = "//" + RX_oracontent.NodeName;
            // A plain string query, with no compiled sort, so records keep document order.
            XPathNodeIterator iterator = nav.Select(exp);
            // Loop over returned nodes.
            if (iterator.Count > 0)
            {
                retV = new List<RX_oracontent>(); 
                while (iterator.MoveNext())
                {
                    retV.Add(new RX_oracontent(iterator.Current));
                }
            }

            // Null when no oracontent element exists.
            return retV;
        }
        /// <summary>
        /// Every accessor in this class is read-only, and instance, username, pwd, port and
        /// dbedition have no accessor at all.
        /// </summary>
        public string P_id
        {
            get
            {
                return GetAttribute(AttributeKey.id.ToString());
            }
        }

        public string P_dataset_id
        {
            get
            {
                return GetAttribute(AttributeKey.dataset_id.ToString());
            }
        }

        public string P_dsname
        {
            get
            {
                return GetAttribute(AttributeKey.dsname.ToString());
            }
        }

        public string P_dbname
        {
            get
            {
                return GetAttribute(AttributeKey.dbname.ToString());
            }
        }

        public string P_dbversion
        {
            get
            {
                return GetAttribute(AttributeKey.dbversion.ToString());
            }
        }

        public string P_dblevel
        {
            get
            {
                return GetAttribute(AttributeKey.dblevel.ToString());
            }
        }
    }
}
