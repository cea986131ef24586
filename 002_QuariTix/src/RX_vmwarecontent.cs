/*
 * Wraps a vmwarecontent XML element that carries vmname, guestos, datastore and host attributes,
 * as listed in AttributeKey. Objects are built empty, from a navigator on an existing element, or
 * from an XML string passed to FromXml, and each path uses the enum's member names as the
 * attribute keys. fromXml2List returns every vmwarecontent element in the string sorted by vmname.
 * The properties read or write single attributes by the key's name, and ToString joins the name
 * and guest OS for display.
 */
using System;
using System.Collections.Generic;

namespace QuariTix
{
    public class RX_vmwarecontent : RX_base
    {
        public enum AttributeKey
        {
            id,
            dataset_id,
            vmname,
            uuid,
            vmpathname,
            guestos,
            version,
            datastore_name,
            datastore_url,
            datastore_freespace,
            host_type,
            datacenter,
            cluster,
            host,
            host_username,
            host_pwd,
            attr,
            ctime,
            lastprunetime,
            fileversions,
            retentiondays
        }

        public enum attrValue
        {
            /// <summary>
            /// These are flag values in distinct bits, so MarkForDelete and Detached together give
            /// 6.
            /// </summary>
            Disabled = 1, MarkForDelete = 2,
            Detached = 4
        }

        public enum hosttypeValue
        {
            ESXi = 0,
            vCenter = 1
        }
        // for wrap the XmlNode
        public RX_vmwarecontent(System.Xml.XPath.XPathNavigator nv) : base(NodeName)
        {
            // Parsing is skipped for an element without attributes.
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_vmwarecontent(string xml)
            : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        // for new and send to server
        public RX_vmwarecontent()
            : base(NodeName)
        { }

        public static string NodeName
        {
            get { return "vmwarecontent"; }
        }

        static public List<RX_vmwarecontent> fromXml2List(string xml)
        {
            List<RX_vmwarecontent> l = null;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver set, LoadXml fetches no external DTD or entity that the text refers
            // to; malformed XML makes LoadXml throw.
            doc.XmlResolver = null;

            doc.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            string exp = "//" + NodeName;

            // The expression is compiled so that a sort can be attached before selecting;
            // selecting with a plain string, as RX_user_role does, keeps document order.
            System.Xml.XPath.XPathExpression e = nv.Compile(exp);
            // Sorts by the vmname attribute as text, ascending, with no case preference and the
            // default language; for example, names beta and alpha come back as alpha, beta.
            e.AddSort("@" + AttributeKey.vmname.ToString(),
                      System.Xml.XPath.XmlSortOrder.Ascending,
                      System.Xml.XPath.XmlCaseOrder.None,
                      string.Empty,
                      System.Xml.XPath.XmlDataType.Text);

            System.Xml.XPath.XPathNodeIterator it = nv.Select(e);
            // Returns null, not an empty list, when no element matches.
            if (it.Count > 0)
            {
                l = new List<RX_vmwarecontent>();
                while (it.MoveNext())
                { l.Add(new RX_vmwarecontent(it.Current)); }
            }
            return l;
        }

        #region --- properties ---
        public string P_dataset_id
        {
            get { return GetAttribute(AttributeKey.dataset_id.ToString()); }
        }

        public string P_id
        {
            get { return GetAttribute(AttributeKey.id.ToString()); }
        }

        public string P_vmname
        {
            get { return GetAttribute(AttributeKey.vmname.ToString()); }
        }

        public string P_guestos
        {
            get { return GetAttribute(AttributeKey.guestos.ToString()); }
        }

        /// <summary>
        /// Unlike the read-only properties above, the host fields have setters, so an object built
        /// with the empty constructor can be filled in.
        /// </summary>
        public string P_host_type
        {
            get { return GetAttribute(AttributeKey.host_type.ToString()); }
            set { SetAttribute(AttributeKey.host_type.ToString(), value); }
        }

        public string P_host
        {
            get { return GetAttribute(AttributeKey.host.ToString()); }
            set { SetAttribute(AttributeKey.host.ToString(), value); }
        }

        public string P_host_username
        {
            get { return GetAttribute(AttributeKey.host_username.ToString()); }
            set { SetAttribute(AttributeKey.host_username.ToString(), value); }
        }

        public string P_host_pwd
        {
            get { return GetAttribute(AttributeKey.host_pwd.ToString()); }
            set { SetAttribute(AttributeKey.host_pwd.ToString(), value); }
        }
        #endregion

        public override string ToString()
        {
            // For example, vmname web01 and guestos linux give "web01, linux".
            return P_vmname + ", " + P_guestos;
        }
    }
}
