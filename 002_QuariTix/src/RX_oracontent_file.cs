/*
 * Maps "oracontent_file" elements to records carrying an oracontent_id alongside file name, group
 * and usage. A record is built from a navigator node, from an XML string or empty. fromXml2List
 * returns every matching element in document order, and read-write properties forward each value
 * to GetAttribute or SetAttribute under its AttributeKey name. The class is marked Serializable;
 * serializers that honor the attribute also require RX_base and its fields to be serializable.
 */
using System;
using System.Collections.Generic;


using System.Xml.XPath;
using System.Xml;

namespace QuariTix
{
    /// <summary>
    /// ORacle data source file
    /// </summary>
    [Serializable]
    public class RX_oracontent_file : RX_base
    {
        // id: Record ID
        // oracontent_id
        // name
        // fileid
        // filename
        // filegroup
        // usage
        // attr: 1 Disabled[1], 2 MarkForDelete[2] , 4 Detached , 8 Offline(file maps are incomplete)
        // ctime: create time / snapshot time for recovery

        public enum AttributeKey
        {
            /// <summary>
            /// fileid is parsed like the other keys but has no typed accessor, so it is read with
            /// GetAttribute("fileid").
            /// </summary>
            id,
            oracontent_id,
            name,
            fileid,
            filename,
            filegroup,
            usage,

            attr,
            ctime,
        }

        public RX_oracontent_file(XPathNavigator nv) :
            base(RX_oracontent_file.NodeName)
        {
            if (nv.HasAttributes) ParseAttributes(Enum.GetNames(typeof(RX_oracontent_file.AttributeKey)), nv);
        }

        public RX_oracontent_file(string xml) :
            base(RX_oracontent_file.NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(RX_oracontent_file.AttributeKey)));
        }

        public RX_oracontent_file() :
            base(RX_oracontent_file.NodeName)
        {

        }
        
        public static string NodeName
        {
            get
            {
                return "oracontent_file";
            }
        }

        public static List<RX_oracontent_file> fromXml2List(string xml)
        {
            List<RX_oracontent_file> retV = null;

            // Create an XML document from the XML string
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // Select the nodes
            XPathNavigator nav = doc.CreateNavigator();
            string exp = "//" + RX_oracontent_file.NodeName;
            // The XPath name test compares the whole element name, so this selects only
            // oracontent_file elements and never oracontent ones.
            XPathNodeIterator iterator = nav.Select(exp);
            // Loop over returned nodes.
            if (iterator.Count > 0)
            {
                retV = new List<RX_oracontent_file>(); 
                while(iterator.MoveNext())
                {
                    retV.Add(new RX_oracontent_file(iterator.Current));
                }
            }

            // Null when nothing matched.
            return retV;
        }

        #region Record Properties
        // id: Record ID
        public string P_id
        {
            // Here id has a setter, so a record built empty can be given its id.
            get
            {
                return GetAttribute(AttributeKey.id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.id.ToString(), value);
            }
        }

        // oracontent_id: Oracle data source
        public string P_oracontent_id
        {
            get
            {
                return GetAttribute(AttributeKey.oracontent_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.oracontent_id.ToString(), value);
            }
        }

        // name: Name
        public string P_name
        {
            get
            {
                return GetAttribute(AttributeKey.name.ToString());
            }
            set
            {
                // name and filename are separate keys, and setting one leaves the other as it was.
                SetAttribute(AttributeKey.name.ToString(), value);
            }
        }
        // filename: File name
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

        // filegroup: filegroup
        public string P_filegroup
        {
            get
            {
                return GetAttribute(AttributeKey.filegroup.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.filegroup.ToString(), value);
            }
        }

        // usage: usage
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
        #endregion
    }
}
