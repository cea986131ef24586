/*
 * Represents an exmbcontent_folder element, with string properties for id, exmbcontent_id,
 * smtpaddress and path plus an integer attr. An object is built empty, from an XML string, or from
 * an XPath node with the AttributeKey names. fromXml2List collects every exmbcontent_folder
 * element in a document. The path setter passes its value through FormatXml before storing it, and
 * attr is read with TryParse, so reading it does not throw on bad text.
 */
using System.Collections.Generic;
using System;

namespace QuariTix
{
    // <exmbcontent_folder id="" exmbcontent_id="" smtpaddress="" path="" attr="" ctime="" /> 
    public class RX_exmbcontent_folder : RX_base
    {
        public enum AttributeKey : int
        {
            id,
            exmbcontent_id,
            smtpaddress,
            path,
            attr,
            ctime,

        }
        /// <summary>
        /// These bit flags are not read anywhere in this class.
        /// </summary>
        public enum attrValue : int
        {
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16

        }
        public RX_exmbcontent_folder(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(System.Enum.GetNames(typeof(RX_exmbcontent_folder.AttributeKey)), nv);
        }
        public RX_exmbcontent_folder(string xml)
            : base(NodeName)
        {
            FromXml(xml, System.Enum.GetNames(typeof(RX_exmbcontent_folder.AttributeKey)));
        }

        public RX_exmbcontent_folder()
            : base(NodeName)
        {

        }
        public static string NodeName
        {
            get
            {
                return "exmbcontent_folder";
            }
        }

        /// <summary>
        /// Returns null when no exmbcontent_folder element is found.
        /// </summary>
        public static List<RX_exmbcontent_folder> fromXml2List(string xml)
        {
            List<RX_exmbcontent_folder> list = null;

            System.Xml.XmlDocument data = new System.Xml.XmlDocument();
            data.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = data.CreateNavigator();
            string nodepath = "//" + NodeName;

            System.Xml.XPath.XPathNodeIterator nodes = nv.Select(nodepath);
            if (nodes.Count > 0)
            {
                list = new List<RX_exmbcontent_folder>();

                while (nodes.MoveNext())
                {
                    list.Add(new RX_exmbcontent_folder(nodes.Current));
                }

            }
            return list;
        }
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
        public string P_exmbcontent_id
        {
            get

            {
                return GetAttribute(AttributeKey.exmbcontent_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.exmbcontent_id.ToString(), value);
            }
        }
        public string P_smtpaddress
        {
            get

            {
                return GetAttribute(AttributeKey.smtpaddress.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.smtpaddress.ToString(), value);
            }
        }

        /// <summary>
        /// The setter stores FormatXml(value), while the getter returns the stored text unchanged
        /// and does not undo FormatXml.
        /// </summary>
        public string P_path
        {
            get

            {
                return GetAttribute(AttributeKey.path.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.path.ToString(), FormatXml(value));
            }
        }

        public int P_attr
        {
            get

            {
                int iattr = 0;
                // TryParse leaves iattr at 0 when the text is null, empty or not an integer, so
                // "abc" reads as 0.
                int.TryParse(GetAttribute(AttributeKey.attr.ToString()), out iattr);
                return iattr;
            }
            set
            {
                SetAttribute(AttributeKey.attr.ToString(), value.ToString());
            }
        }
    }

}
