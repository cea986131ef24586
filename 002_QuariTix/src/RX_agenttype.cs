/*
 * Represents an agenttype element as an RX_base attribute record and offers two loaders over a
 * whole XML document: one keyed by the id attribute text, and one sorted by name. It also carries
 * flag enums for attr and capability values, plus static id-range tests that classify a numeric
 * agent type id as archiving or backup. Typed properties read and write the underlying attributes
 * as text, and P_id is parsed as an int on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    [Serializable]
    public class RX_agenttype : RX_base
    { 
        public enum AttributeKey
        {
            id,/* uint64 */
            name, /* string */
            capability, /* unit */
            os_category, 
            os_name,
            os_version,
            os_arch,
            licensed
        }
        public enum attrValue
        {
            Disabled = (1 << 0),
            MarkForDelete = (1 << 1),
            Detached = (1 << 2),
            Offline = (1 << 3),
            NotExist = (1 << 4),
        }
        /// <summary>
        /// Capability bits combine by OR. For example, 5 means Backup plus SqlBackup, and 18 means
        /// Archiving plus FileReplication.
        /// </summary>
        public enum capabilityValue
        {
            Backup = (1 << 0),
            Archiving = (1 << 1),
            SqlBackup = (1 << 2),
            FileMigration = (1 << 3),
            FileReplication = (1 << 4)
        }
        public RX_agenttype(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_agenttype(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_agenttype()
            : base(NodeName)
        {
        }

        public static string NodeName
        {
            get
            {
                return "agenttype";
            }
        }

        /// <summary>
        /// Returns null when no agenttype element exists. Each record is keyed by its id attribute
        /// text, so two elements with the same id make Dictionary.Add throw ArgumentException,
        /// which stops the load.
        /// </summary>
        public static Dictionary<string, RX_agenttype> fromXml2List(string xml)
        {
            Dictionary<string, RX_agenttype> objs = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xml);
            XPathNavigator nv = xmlDoc.CreateNavigator();

            //Create a query.
            string sortExpr = "//" + NodeName;
            
            //Select the nodes
            XPathNodeIterator iterator = nv.Select(sortExpr);
            if (iterator.Count > 0)
            {
                objs = new Dictionary<string, RX_agenttype>();
                while (iterator.MoveNext())
                {
                    RX_agenttype type = new RX_agenttype(iterator.Current);
                    objs.Add(type.GetAttribute(AttributeKey.id.ToString()), type);
                }
            }
            return objs;
        }

        /// <summary>
        /// Works like fromXml2List but returns a list ordered ascending by the name attribute,
        /// compared as text with the default case order. Returns null when nothing matches.
        /// </summary>
        public static List<RX_agenttype> fromXml2List2(string xml)
        {
            List<RX_agenttype> objs = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xml);
            XPathNavigator nv = xmlDoc.CreateNavigator();

            //Create a query.
            string sortExpr = "//" + NodeName;
            XPathExpression expr = nv.Compile(sortExpr);
            expr.AddSort("@" + AttributeKey.name.ToString(), System.Xml.XPath.XmlSortOrder.Ascending, System.Xml.XPath.XmlCaseOrder.None, "", System.Xml.XPath.XmlDataType.Text);

            //Select the nodes
            XPathNodeIterator iterator = nv.Select(expr);
            if (iterator.Count > 0)
            {
                objs = new List<RX_agenttype>();
                while (iterator.MoveNext())
                {
                    objs.Add(new RX_agenttype(iterator.Current));
                }
            }
            return objs;
        }

        /// <summary>
        /// IsBackup is defined as the negation of IsArchiving, so one of the two is true for every
        /// id, and this method returns true for any input.
        /// </summary>
        public static bool canRestore(int id)
        {
            return IsArchiving(id) || IsBackup(id);
        }

        /// <summary>
        /// Ids 1 through 100 inclusive count as archiving: 1 and 100 give true, while 0 and 101
        /// give false.
        /// </summary>
        public static bool IsArchiving(int id)
        {
            return id >= 1 && id <= 100;
        }

        /// <summary>
        /// Every id outside 1 to 100 counts as backup, including 0 and negative ids.
        /// </summary>
        public static bool IsBackup(int id)
        {
            return !IsArchiving(id);
        }



        /// <summary>
        /// The setters call value.ToString(), so assigning null throws NullReferenceException.
        /// </summary>
        public String P_name
        {
            get
            {
                return GetAttribute(AttributeKey.name.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.name.ToString(), value.ToString());
            }
        }

        public String P_os_name
        {
            get
            {
                return GetAttribute(AttributeKey.os_name.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.os_name.ToString(), value.ToString());
            }
        }

        public String P_os_category
        {
            get
            {
                return GetAttribute(AttributeKey.os_category.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.os_category.ToString(), value.ToString());
            }
        }

        public String P_os_version
        {
            get
            {
                return GetAttribute(AttributeKey.os_version.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.os_version.ToString(), value.ToString());
            }
        }

        public String P_os_arch
        {
            get
            {
                return GetAttribute(AttributeKey.os_arch.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.os_arch.ToString(), value.ToString());
            }
        }

        /// <summary>
        /// The id is parsed as an int on each read, while fromXml2List keys its dictionary by the
        /// unparsed id text. So "07" and "7" would be distinct dictionary keys, yet both read as
        /// the same P_id of 7.
        /// </summary>
        public int P_id
        {
            get
            {
                return int.Parse(GetAttribute(AttributeKey.id.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.id.ToString(), value.ToString());
            }
        }       
    }    
}
