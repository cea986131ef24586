/*
 * Represents a bmrcontent element as an RX_base attribute record describing a dataset's disk,
 * partition and volume, together with machine memory, CPU count and operating system fields. A
 * record is built from a navigator, built from an XML string or starts empty, and fromXml2List
 * loads every bmrcontent element of a document sorted by physicaldisk. The disk and volume text
 * setters pass values through the base FormatXml helper before storing them, while numeric
 * properties parse the stored text on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    /* The content type used in bmr_content table */
    public class RX_bmrcontent : RX_base
    {
        /// <summary>
        /// The member names are the attribute names used by every accessor and passed to the
        /// parsing constructors.
        /// </summary>
        public enum AttributeKey
        {
            id,//uint64
            dataset_id, //uint64
            physicaldisk, //string(512)
            partitionname, //string(512)
            volumename,//text
            volumecapacity,//uint64
            volumedosdevices, //string(512)
            attr, //string(3)
            ctime, //uint32
            lastprunetime, //uint32
            mem, //unit64
            cpus, //uint32
            os_name, //string(45)
            os_arch //string(45)
        }

        /// <summary>
        /// Bit flags for the attr attribute. For example, 17 combines Disabled and NotExist.
        /// </summary>
        public enum attrValue
        {
            Disabled = (1 << 0),
            MarkForDelete = (1 << 1),
            Detached = (1 << 2),
            Offline = (1 << 3),
            NotExist = (1 << 4),
        }

        /// <summary>
        /// ParseAttributes runs with every AttributeKey name, and only when the node has
        /// attributes.
        /// </summary>
        public RX_bmrcontent(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_bmrcontent(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_bmrcontent()
            : base(NodeName)
        {
        }


        public static string NodeName
        {
            get
            {
                return "bmrcontent";
            }
        }

        /// <summary>
        /// Orders records ascending by the physicaldisk attribute compared as text, so a disk named
        /// 10 sorts before one named 9. Returns null when the document holds no bmrcontent element.
        /// </summary>
        public static List<RX_bmrcontent> fromXml2List(string xml)
        {
            List<RX_bmrcontent> objs = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xml);
            XPathNavigator nv = xmlDoc.CreateNavigator();

            //Create a query.
            string sortExpr = "//" + NodeName;
            XPathExpression expr = nv.Compile(sortExpr);
            expr.AddSort("@" + AttributeKey.physicaldisk.ToString(), System.Xml.XPath.XmlSortOrder.Ascending, System.Xml.XPath.XmlCaseOrder.None, "", System.Xml.XPath.XmlDataType.Text);

            //Select the nodes
            XPathNodeIterator iterator = nv.Select(expr);
            if (iterator.Count > 0)
            {
                objs = new List<RX_bmrcontent>();
                while (iterator.MoveNext())
                {
                    objs.Add(new RX_bmrcontent(iterator.Current));
                }
            }
            return objs;
        }

        public String P_id
        {
            get
            {
                return GetAttribute(AttributeKey.id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.id.ToString(), value.ToString());
            }
        }

        public String P_dataset_id
        {
            get
            {
                return GetAttribute(AttributeKey.dataset_id.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.dataset_id.ToString(), value.ToString());
            }
        }

        /// <summary>
        /// The value is run through FormatXml before it is stored, so the getter returns what
        /// FormatXml produced from the assigned text. A null assignment throws
        /// NullReferenceException at value.ToString().
        /// </summary>
        public String P_volumename
        {
            get
            {
                return GetAttribute(AttributeKey.volumename.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.volumename.ToString(), FormatXml(value.ToString()));
            }
        }

        public String P_volumedosdevices
        {
            get
            {
                return GetAttribute(AttributeKey.volumedosdevices.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.volumedosdevices.ToString(), FormatXml(value.ToString()));
            }
        }

        /// <summary>
        /// Passed through FormatXml like the volume fields; this is the attribute that fromXml2List
        /// sorts on.
        /// </summary>
        public String P_physicaldisk
        {
            get
            {
                return GetAttribute(AttributeKey.physicaldisk.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.physicaldisk.ToString(), FormatXml(value.ToString()));
            }
        }

        /// <summary>
        /// Parsed as Int64 on each read, so memory sizes above the int range fit, but values above
        /// long.MaxValue throw OverflowException.
        /// </summary>
        public long P_mem
        {
            get
            {
                return Int64.Parse(GetAttribute(AttributeKey.mem.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.mem.ToString(), value.ToString());
            }
        }

        /// <summary>
        /// Parsed with int.Parse on each read, so non-integer text throws FormatException.
        /// </summary>
        public int P_cpus
        {
            get
            {
                return int.Parse(GetAttribute(AttributeKey.cpus.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.cpus.ToString(), value.ToString());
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
    }
}
