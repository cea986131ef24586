/*
 * Maps a dbcontent XML element onto RX_base attributes. An object is built empty, from an XML
 * string via FromXml, or from an XPath node via ParseAttributes, each reading the names in
 * AttributeKey. fromXml2List gathers every dbcontent element in a document into a list. Only id,
 * dataset_id, dsname and dbname have properties here, all read-only and returning text; the other
 * keys are parsed but have no property.
 */
using System.Collections.Generic;
using System;

namespace QuariTix
{
    // <dbcontent id="1" dataset_id="" instance="" dbname="" username="" port="" dbversion="" dblevel="" dbedition="" attr="" ctime=""/>
    public class RX_dbcontent : RX_base
    {
        /// <summary>
        /// The enum is used here only for its names: GetNames builds the parse list and ToString
        /// builds the lookup key.
        /// </summary>
        public enum AttributeKey : int
        {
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
            lastprunetime                                                 

        }
        /// <summary>
        /// Each value is a distinct power of two, so several flags fit in one attr number; for
        /// example, 6 is MarkForDelete plus Detached. Nothing in this class reads these flags.
        /// </summary>
        public enum attrValue : int
        {
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16
            
        }

        public RX_dbcontent(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(System.Enum.GetNames(typeof(RX_dbcontent.AttributeKey)), nv);
        }
        public RX_dbcontent(string xml)
            : base(NodeName)
        {

            FromXml(xml, System.Enum.GetNames(typeof(RX_dbcontent.AttributeKey)));

        }
        public RX_dbcontent()
            : base(NodeName)
        {

        }
        public static string NodeName
        {
            get
            {
                return "dbcontent";
            }
        }


        /// <summary>
        /// Returns null rather than an empty list when no dbcontent element exists.
        /// </summary>
        public static List<RX_dbcontent> fromXml2List(string xml)
        {
            List<RX_dbcontent> list = null;

            System.Xml.XmlDocument data = new System.Xml.XmlDocument();
            data.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = data.CreateNavigator();
            string nodepath = "//" + NodeName;

            System.Xml.XPath.XPathNodeIterator nodes = nv.Select(nodepath);
            if (nodes.Count > 0)
            {
                list = new List<RX_dbcontent>();

                while (nodes.MoveNext())
                {
                    list.Add(new RX_dbcontent(nodes.Current));
                }

            }
            return list;
        }
        /// <summary>
        /// No parsing happens here, unlike P_id in RX_dataset_storage, which goes through
        /// int.Parse.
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
       
    }
}
