/*
 * Maps "openstackcontent" elements to records and reads and writes their attributes through typed
 * properties. A record is built from a navigator node, from an XML string through FromXml, or
 * starts empty. fromXml2List parses a document, selects every matching element at any depth, sorts
 * the elements by their name attribute and builds one record for each. The properties fetch and
 * store values through GetAttribute and SetAttribute under the AttributeKey names, and ToString
 * joins name and uuid for display.
 */
using System;
using System.Collections.Generic;


using System.Xml.XPath;
using System.Xml;
namespace QuariTix
{
    /// <summary>
    /// Record.
    /// </summary>
    public class RX_openstackcontent : RX_base
    {
        // id: Record ID
        // dataset_id: Dataset
        // ostype: Instance=0, Volume=1, Image=2, Snapshot=3, Network=4, Flavor=5, Attachment=6, AvailabilityZone=7
        // uuid: uuid 
        // name: Name
        // project_id: Project
        // host: API hostname or IP
        // host_username: Host username
        // host_pwd: Host password
        // domain: Domain Name
        // domain_id: Domain 
        // metadata: metadata
        // attr: 1 Disabled[1], 2 MarkForDelete[2] , 4 Detached
        // ctime: create time / snapshot time for recovery
        // lastprunetime: last prune time
        // fileversions: file versions to keep for this content
        // retentiondays: number of days to retain expired file versions
        // ceph_host: Ceph host name or IP
        // ceph_username: Ceph username for authentication
        // ceph_pwd: Ceph password for authentication
        // ceph_port: Ceph port for authentication

        public enum AttributeKey
        {
            /// <summary>
            /// These names, in this order, are the keys given to ParseAttributes and FromXml. Every
            /// property also looks its value up by member name, so a rename changes the key used by
            /// the parser and the accessor alike.
            /// </summary>
            id,
            dataset_id,
            ostype,
            uuid,
            name,
            project_id,
            host,
            host_username,
            host_pwd,
            domain,
            domain_id,
            metadata,
            attr,
            ctime,
            lastprunetime,
            fileversions,
            retentiondays,
            ceph_host,
            ceph_username,
            ceph_pwd,
            ceph_port,
        }

        /// <summary>
        /// Only three bits are defined here. For example, 5 is 1 (Disabled) plus 4 (Detached).
        /// </summary>
        public enum attrValue
        {
            Disabled    = 1 ,
            MarkForDelete = 2 ,
            Detached    = 4 ,
        }

        /// <summary>
        /// The values match the ostype numbers in the header list. P_ostype returns the raw int, so
        /// compare it with a cast such as (int)ostypeValue.Volume, which is 1.
        /// </summary>
        public enum ostypeValue
        {
            Instance    = 0 ,
            Volume    = 1 ,
            Image    = 2 ,
            Snapshot    = 3 ,
            Network    = 4 ,
            Flavor    = 5 ,
            Attachment    = 6 ,
            AvailabilityZone    = 7 ,
        }

        public RX_openstackcontent(XPathNavigator nv) :
            base(RX_openstackcontent.NodeName)
        {
            if (nv.HasAttributes) ParseAttributes(Enum.GetNames(typeof(RX_openstackcontent.AttributeKey)), nv);
        }

        /// <summary>
        /// Hands the whole string to FromXml together with the key names. This builds a single
        /// record, whereas fromXml2List builds one record per element.
        /// </summary>
        public RX_openstackcontent(string xml) :
            base(RX_openstackcontent.NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(RX_openstackcontent.AttributeKey)));
        }
        
        public RX_openstackcontent() :
            base(RX_openstackcontent.NodeName)
        {

        }

        public static string NodeName
        {
            get
            {
                return "openstackcontent";
            }
        }

        public static List<RX_openstackcontent> fromXml2List(string xml)
        {
            List<RX_openstackcontent> retV = null;

            // Create an XML document from the XML string
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // Select (and sort) the nodes
            XPathNavigator nav = doc.CreateNavigator();
            string exp = "//" + NodeName;
            // Compiling the query lets a sort key be attached. The key is the text of each node's
            // name attribute, in ascending order, with no case preference and an empty language
            // string.
            XPathExpression expr = nav.Compile(exp);
            expr.AddSort("@" + AttributeKey.name.ToString(),
                         XmlSortOrder.Ascending,
                         XmlCaseOrder.None,
                         "",
                         XmlDataType.Text);
            // Selecting with the compiled expression applies that sort. Passing the plain string
            // instead would give document order.
            XPathNodeIterator iterator = nav.Select(expr);
            // Loop over returned nodes.
            if (iterator.Count > 0)
            {
                retV = new List<RX_openstackcontent>(); 
                while(iterator.MoveNext())
                {
                    retV.Add(new RX_openstackcontent(iterator.Current));
                }
            }

            // Null when no element matched, otherwise the records in name order.
            return retV;
        }



        public string P_dataset_id
        {
            get
            {
                return GetAttribute(AttributeKey.dataset_id.ToString());
            }
        }

        public string P_id
        {
            get
            {
                return GetAttribute(AttributeKey.id.ToString());
            }
        }

        public int P_ostype
        {
            get
            {
                // int.Parse throws unless the stored text is an integer. For example, "3" gives 3
                // (Snapshot), while "x" throws FormatException. There is no setter for ostype
                // here.
                return int.Parse(GetAttribute(AttributeKey.ostype.ToString()));
            }
        }

        public string P_uuid
        {
            get
            {
                return GetAttribute(AttributeKey.uuid.ToString());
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



        public string P_project_id
        {
            get
            {
                return GetAttribute(AttributeKey.project_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.project_id.ToString(), value);
            }
        }

        public string P_host
        {
            get
            {
                return GetAttribute(AttributeKey.host.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.host.ToString(), value);
            }
        }

        public string P_host_username
        {
            get
            {
                return GetAttribute(AttributeKey.host_username.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.host_username.ToString(), value);
            }
        }

        public string P_host_pwd
        {
            get
            {
                return GetAttribute(AttributeKey.host_pwd.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.host_pwd.ToString(), value);
            }
        }

        public string P_metadata
        {
            get
            {
                return GetAttribute(AttributeKey.metadata.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.metadata.ToString(), value);
            }
        }

        public string P_domain_id
        {
            get
            {
                return GetAttribute(AttributeKey.domain_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.domain_id.ToString(), value);
            }
        }

        public string P_domain
        {
            get
            {
                return GetAttribute(AttributeKey.domain.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.domain.ToString(), value);
            }
        }

        public override string ToString()
        {
            // string.IsNullOrEmpty covers both a missing and a blank uuid. With name "vm1", an
            // empty uuid shows "vm1", and uuid "ab12" shows "vm1 - uuid:[ab12]".
            if (string.IsNullOrEmpty(P_uuid))
                return P_name;
            else
                return P_name + " - uuid:[" + P_uuid + "]";
        }
    }
}
