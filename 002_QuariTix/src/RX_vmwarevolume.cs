/*
 * Wraps a vmwarevolume XML element carrying name, filesystem, size, usage, mount point, type,
 * datacenter and cluster attributes. Objects come from a navigator or from an XML string via
 * FromXml, or they start empty; all paths are keyed by the AttributeKey member names. fromXml2List
 * returns the volumes ordered by available space, largest first. Byte counts are parsed into long
 * values before going to FormatBytes, and ToString adds cluster and datacenter to the label only
 * when both are present.
 */
using System;
using System.Collections.Generic;

namespace QuariTix
{
    public class RX_vmwarevolume : RX_base
    {
        public enum AttributeKey
        {
            name,
            filesystem,
            bytes,
            used,
            available,
            usepercent,
            mountedon,
            type,
            datacenter,
            cluster
        }

        // for wrap the XmlNode
        public RX_vmwarevolume(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_vmwarevolume(string xml)
            : base(NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        // for new and send to server
        public RX_vmwarevolume()
            : base(NodeName)
        { }

        public static string NodeName
        {
            get { return "vmwarevolume"; }
        }

        static public List<RX_vmwarevolume> fromXml2List(string xml)
        {
            List<RX_vmwarevolume> l = null;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // Clearing the resolver means LoadXml fetches nothing external.
            doc.XmlResolver = null;

            doc.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            string exp = "//" + NodeName;

            System.Xml.XPath.XPathExpression e = nv.Compile(exp);
            // Sorts numerically, descending, on the available attribute: values 500, 2000 and 100
            // come out as 2000, 500, 100, whereas a text sort would put 500 ahead of 2000.
            e.AddSort("@" + AttributeKey.available.ToString(),
                      System.Xml.XPath.XmlSortOrder.Descending,
                      System.Xml.XPath.XmlCaseOrder.None,
                      string.Empty,
                      System.Xml.XPath.XmlDataType.Number);

            System.Xml.XPath.XPathNodeIterator it = nv.Select(e);
            // Returns null, not an empty list, when no vmwarevolume element exists.
            if (it.Count > 0)
            {
                l = new List<RX_vmwarevolume>();
                while (it.MoveNext())
                { l.Add(new RX_vmwarevolume(it.Current)); }
            }
            return l;
        }

        #region --- properties ---

        public string P_filesystem
        {
            get { return GetAttribute(AttributeKey.filesystem.ToString()); }
        }

        public string P_bytesString
        {
            get
            {
                // The parsed long value, not the raw attribute text, goes to FormatBytes, so an
                // unparsable bytes attribute is formatted as 0.
                return FormatBytes(P_bytes);
            }
        }

        public long P_bytes
        {
            get
            {
                string s = GetAttribute(AttributeKey.bytes.ToString());
                long l = 0;
                // TryParse leaves 0 on failure, so a missing, empty or non-numeric value such as
                // 12GB yields 0 instead of throwing, while 1048576 yields 1048576.
                long.TryParse(s, out l);

                return l;
            }
        }

        public string P_used
        {
            get { return GetAttribute(AttributeKey.used.ToString()); }
        }

        public string P_availableString
        {
            get { return FormatBytes(P_available); }
        }

        public long P_available
        {
            get
            {
                // Uses the same parse rule as P_bytes; this attribute is also the numeric key that
                // fromXml2List sorts on.
                string s = GetAttribute(AttributeKey.available.ToString());
                long l = 0;
                long.TryParse(s, out l);

                return l;
            }
        }

        public string P_usepercent
        {
            get { return GetAttribute(AttributeKey.usepercent.ToString()); }
        }

        public string P_mountedon
        {
            get { return GetAttribute(AttributeKey.mountedon.ToString()); }
        }

        public string P_name
        {
            get { return GetAttribute(AttributeKey.name.ToString()); }
        }

        public string P_datacenter
        {
            get { return GetAttribute(AttributeKey.datacenter.ToString()); }
        }

        public string P_cluster
        {
            get { return GetAttribute(AttributeKey.cluster.ToString()); }
        }
        #endregion

        public override string ToString()
        {
            // Both parts must be non-empty; for example, name ds1, cluster c1 and datacenter dc1
            // give "[ds1] in [c1] at [dc1]", while a missing cluster gives just ds1.
            if (!string.IsNullOrEmpty(P_datacenter) && !string.IsNullOrEmpty(P_cluster))
                return "[" + P_name + "] in [" + P_cluster + "] at [" + P_datacenter + "]";
            else return P_name;
        }
    }
}
