/*
 * Wraps a dbcontent_file element as RX_base attributes, with string properties for id,
 * dbcontent_id, name, filename and usage. An object is built empty, from an XML string, or from an
 * XPath node, each reading the AttributeKey names. fromXml2List turns every dbcontent_file element
 * in a document into one object. Setters hand the string straight to SetAttribute, with no
 * ToString call and no conversion.
 */
using System.Collections.Generic;

namespace QuariTix
{
    // <dbcontent_file id="" dbcontent_id="" name="" filename="" usage="" attr="" ctime="" />
    [System.Serializable()]
    public class RX_dbcontent_file : RX_base
    {
        /// <summary>
        /// fileid and filegroup are parsed from XML but have no property here.
        /// </summary>
        public enum AttributeKey : int
        {
            id,
            dbcontent_id,
            name,
            fileid,
            filename,
            filegroup,
            usage,
            attr,
            ctime,
        }
        

        public RX_dbcontent_file(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(System.Enum.GetNames(typeof(RX_dbcontent_file.AttributeKey)), nv);
        }
        public RX_dbcontent_file(string xml)
            : base(NodeName)
        {
            FromXml(xml, System.Enum.GetNames(typeof(RX_dbcontent_file.AttributeKey)));
        }
        public RX_dbcontent_file()
            : base(NodeName)
        {

        }
        public static string NodeName
        {
            get
            {
                return "dbcontent_file";
            }
        }


        /// <summary>
        /// Returns null, not an empty list, when the document has no dbcontent_file element.
        /// </summary>
        public static List<RX_dbcontent_file> fromXml2List(string xml)
        {
            List<RX_dbcontent_file> list = null;

            System.Xml.XmlDocument data = new System.Xml.XmlDocument();
            data.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = data.CreateNavigator();
            string nodepath = "//" + NodeName;

            System.Xml.XPath.XPathNodeIterator nodes = nv.Select(nodepath);
            if (nodes.Count > 0)
            {
                list = new List<RX_dbcontent_file>();

                while (nodes.MoveNext())
                {
                    list.Add(new RX_dbcontent_file(nodes.Current));
                }

            }
            return list;
        }


        /// <summary>
        /// The getter and setter work on raw text, and nothing checks that the id is numeric.
        /// </summary>
        public string P_id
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
        public string P_dbcontent_id
        {
            get
            {
                return GetAttribute(AttributeKey.dbcontent_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.dbcontent_id.ToString(), value);

            }
        }
        public string P_name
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
        public string P_filename
        {
            get
            {
                return GetAttribute(AttributeKey.filename.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.filename.ToString(), value);

            }
        }

        /// <summary>
        /// usage is handled as free text, and nothing here parses it.
        /// </summary>
        public string P_usage
        {
            get
            {
                return GetAttribute(AttributeKey.usage.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.usage.ToString(), value);

            }
        }
    }

}
