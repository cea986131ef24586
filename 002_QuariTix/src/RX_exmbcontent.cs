/*
 * Maps an exmbcontent element onto RX_base attributes. An object is built empty, from an XML
 * string, or from an XPath node, using the AttributeKey names. fromXml2List returns every
 * exmbcontent element in a document as an object. All properties return raw attribute text. Only
 * id, dataset_id and smtpaddress can be set, and their setters store the string as given.
 */
using System.Collections.Generic;
using System;

namespace QuariTix
{
    // <exmbcontent id="" dataset_id="" profile="" password="" server="" ntaccountname="" smtpaddress="" address="" name="" lastprunetime="" attr="" ctime="" />
    public class RX_exmbcontent : RX_base
    {
        /// <summary>
        /// lastprunetime, attr and ctime are parsed but have no property here.
        /// </summary>
        public enum AttributeKey : int
        {
            id,
            dataset_id,
            profile,
            password,
            server,
            ntaccountname,
            smtpaddress,
            address,
            name,
            lastprunetime,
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
        public RX_exmbcontent(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(System.Enum.GetNames(typeof(RX_exmbcontent.AttributeKey)), nv);
        }
        public RX_exmbcontent(string xml)
            : base(NodeName)
        {
            FromXml(xml, System.Enum.GetNames(typeof(RX_exmbcontent.AttributeKey)));
        }
        public RX_exmbcontent()
            : base(NodeName)
        {

        }
        public static string NodeName
        {
            get
            {
                return "exmbcontent";
            }
        }


        /// <summary>
        /// Returns null when the document has no exmbcontent element.
        /// </summary>
        public static List<RX_exmbcontent> fromXml2List(string xml)
        {
            List<RX_exmbcontent> list = null;

            System.Xml.XmlDocument data = new System.Xml.XmlDocument();
            data.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = data.CreateNavigator();
            string nodepath = "//" + NodeName;

            System.Xml.XPath.XPathNodeIterator nodes = nv.Select(nodepath);
            if (nodes.Count > 0)
            {
                list = new List<RX_exmbcontent>();

                while (nodes.MoveNext())
                {
                    list.Add(new RX_exmbcontent(nodes.Current));
                }

            }
            return list;
        }
        /// <summary>
        /// The id is stored and returned as text, so a non-numeric id is accepted.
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
        public string P_dataset_id
        {
            get

            {
                return GetAttribute(AttributeKey.dataset_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.dataset_id.ToString(), value);
            }
        }
        public string P_profile
        {
            get

            {
                return GetAttribute(AttributeKey.profile.ToString());
            }
        }
        /// <summary>
        /// Returns the password attribute text exactly as parsed, with no conversion in this class.
        /// </summary>
        public string P_password
        {
            get

            {
                return GetAttribute(AttributeKey.password.ToString());
            }
        }
        public string P_server
        {
            get

            {
                return GetAttribute(AttributeKey.server.ToString());
            }
        }
        public string P_ntaccountname
        {
            get

            {
                return GetAttribute(AttributeKey.ntaccountname.ToString());
            }
        }
        /// <summary>
        /// This property is settable, unlike address and name, which are only read from XML.
        /// </summary>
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
        public string P_address
        {
            get

            {
                return GetAttribute(AttributeKey.address.ToString());
            }
        }
        public string P_name
        {
            get

            {
                return GetAttribute(AttributeKey.name.ToString());
            }
        }

    }

}
