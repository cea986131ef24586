/*
 * Maps "openstackproject" elements to records holding a host, its login and domain, an
 * authentication token and project identifiers. A record is built from a navigator node, from an
 * XML string or empty. fromXml2List returns every matching element sorted by name, and typed
 * accessors expose uuid, name, domain_id and auth_token through GetAttribute and SetAttribute.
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
    public class RX_openstackproject : RX_base
    {
        // host: API hostname or IP
        // host_username: Host username
        // host_pwd: Host password
        // domain: Domain Name
        // domain_id: Domain 
        // uuid: uuid 
        // auth_token: Authentication token
        // name: Name
        // project_id: Project id
        // project_name: Project Name

        public enum AttributeKey
        {
            /// <summary>
            /// There is no id or attr key here. These ten names are the only keys passed to
            /// ParseAttributes and FromXml.
            /// </summary>
            host,
            host_username,
            host_pwd,
            domain_id,
            domain,
            auth_token,
            uuid,
            name,
            project_id,
            project_name,
        }

        public RX_openstackproject(XPathNavigator nv) :
            base(RX_openstackproject.NodeName)
        {
            if (nv.HasAttributes) ParseAttributes(Enum.GetNames(typeof(RX_openstackproject.AttributeKey)), nv);
        }

        public RX_openstackproject(string xml) :
            base(RX_openstackproject.NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(RX_openstackproject.AttributeKey)));
        }

        public RX_openstackproject() :
            base(RX_openstackproject.NodeName)
        {

        }
        

        public static string NodeName
        {
            get
            {
                return "openstackproject";
            }
        }

        public static List<RX_openstackproject> fromXml2List(string xml)
        {
            List<RX_openstackproject> retV = null;

            // Create an XML document from the XML string
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // Select (and sort) the nodes
            XPathNavigator nav = doc.CreateNavigator();
            string exp = "//" + NodeName;
            XPathExpression expr = nav.Compile(exp);
            // Sorts by name only. project_name is a separate key and plays no part in the order.
            expr.AddSort("@" + AttributeKey.name.ToString(),
                         XmlSortOrder.Ascending,
                         XmlCaseOrder.None,
                         "",
                         XmlDataType.Text);
            XPathNodeIterator iterator = nav.Select(expr);
            // Loop over returned nodes.
            if (iterator.Count > 0) 
            {
                retV = new List<RX_openstackproject>(); 
                while (iterator.MoveNext())
                {
                    retV.Add(new RX_openstackproject(iterator.Current));
                }
            }

            // Null when no openstackproject element exists.
            return retV;
        }



        /// <summary>
        /// uuid is read-only here. The other keys, such as project_id, have no accessor in this
        /// class.
        /// </summary>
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

        public string P_auth_token
        {
            get
            {
                return GetAttribute(AttributeKey.auth_token.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.auth_token.ToString(), value);
            }
        }

        public override string ToString()
        {
            // For example, name "demo" with uuid "p1" shows "demo - uuid:[p1]". An empty uuid
            // still prints the brackets.
            return P_name + " - uuid:[" + P_uuid + "]";
        }
     }
}
