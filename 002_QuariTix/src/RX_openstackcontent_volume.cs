/*
 * Maps "openstackcontent_volume" elements to records with typed accessors for volume fields such
 * as size, type, bootability and attachment. A record is built from a navigator node, from an XML
 * string or empty. fromXml2List selects every matching element, sorts by the name attribute and
 * builds one record each. Each property forwards to GetAttribute or SetAttribute under its
 * AttributeKey name, and ToString shows the name with the uuid.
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
    public class RX_openstackcontent_volume : RX_base
    {
        // id: Record ID
        // openstackcontent_id: Dataset name
        // ostype: Instance=0, Volume=1, Image=2, Snapshot=3, Network=4, Flavor=5
        // uuid: uuid 
        // name: Name
        // sizegb: Volume size
        // volumetype: source type for new volume
        // bootable: 0=not bootable , 1=boot device
        // attachment_host: Attached to instance id or Initiator id
        // attachment_device: Attachment device
        // metadata: metadata
        // attr: 1 Disabled[1], 2 MarkForDelete[2] , 4 Detached
        // ctime: create time / snapshot time for recovery

        public enum AttributeKey
        {
            /// <summary>
            /// The member names are the attribute keys for ParseAttributes, FromXml and every
            /// accessor below. Declaration order is also the order in which GetNames returns them.
            /// </summary>
            id,
            openstackcontent_id,
            ostype,
            uuid,
            name,
            sizegb,
            volumetype,
            bootable,
            attachment_host,
            attachment_device,
            metadata,
            attr,
            ctime,           
        }

        /// <summary>
        /// Bit values for attr. For example, 6 is 2 (MarkForDelete) plus 4 (Detached). P_attr
        /// returns the raw text, so the caller must parse out the bits.
        /// </summary>
        public enum attrValue
        {
            Disabled    = 1 ,
            MarkForDelete = 2 ,
            Detached    = 4 ,
    }

    /// <summary>
    /// Numbered like the other ostype list but stops at Flavor = 5. Casting 6 or 7 to this enum
    /// still succeeds in C#, but gives a value with no member name.
    /// </summary>
    public enum ostypeValue
        {
            Instance    = 0 ,
            Volume    = 1 ,
            Image    = 2 ,
            Snapshot    = 3 ,
            Network    = 4 ,
            Flavor    = 5 ,
}
        /// <summary>
        /// A null nv throws NullReferenceException on HasAttributes. An element without attributes
        /// leaves the record empty.
        /// </summary>
        public RX_openstackcontent_volume(XPathNavigator nv) :
            base(RX_openstackcontent_volume.NodeName)
        {
            if (nv.HasAttributes) ParseAttributes(Enum.GetNames(typeof(RX_openstackcontent_volume.AttributeKey)), nv);
        }
        public RX_openstackcontent_volume(string xml) :
            base(RX_openstackcontent_volume.NodeName)
        {
            FromXml(xml, Enum.GetNames(typeof(RX_openstackcontent_volume.AttributeKey)));
        }
        
        public RX_openstackcontent_volume() :
            base(RX_openstackcontent_volume.NodeName)
        {

        }

        public static string NodeName
        {
            get
            {
                return "openstackcontent_volume";
            }
        }

        public static List<RX_openstackcontent_volume> fromXml2List(string xml)
        {
            List<RX_openstackcontent_volume> retV = null;

            // Create an XML document from the XML string
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // Select (and sort) the nodes
            XPathNavigator nav = doc.CreateNavigator();
            string exp = "//" + NodeName;
            XPathExpression expr = nav.Compile(exp);
            // Sorting on the name text returns volumes alphabetically whatever their document
            // order. For example, "data" comes before "root".
            expr.AddSort("@" + AttributeKey.name.ToString(),
                         XmlSortOrder.Ascending,
                         XmlCaseOrder.None,
                         "",
                         XmlDataType.Text);
            XPathNodeIterator iterator = nav.Select(expr);
            // Loop over returned nodes.
            if (iterator.Count > 0)
            {
                retV = new List<RX_openstackcontent_volume>(); 
                while(iterator.MoveNext())
                {
                    retV.Add(new RX_openstackcontent_volume(iterator.Current));
                }
            }

            // Null when nothing matched.
            return retV;
        }
        public string P_openstackcontent_id
        {
            get
            {
                return GetAttribute(AttributeKey.openstackcontent_id.ToString());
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
                // Throws unless the stored text is an integer. For example, "1" gives 1 (Volume).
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



        public string P_sizegb
        {
            get
            {
                // The size is kept as text, such as "20", and neither accessor checks that it is
                // numeric.
                return GetAttribute(AttributeKey.sizegb.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.sizegb.ToString(), value);
            }
        }

        public string P_volumetype
        {
            get
            {
                return GetAttribute(AttributeKey.volumetype.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.volumetype.ToString(), value);
            }
        }

        public string P_bootable
        {
            get
            {
                // The setter passes any string through, so nothing here limits the value to 0 or
                // 1.
                return GetAttribute(AttributeKey.bootable.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.bootable.ToString(), value);
            }
        }

        public string P_attachment_host
        {
            get
            {
                return GetAttribute(AttributeKey.attachment_host.ToString());// attached instance id
            }
            set
            {
                SetAttribute(AttributeKey.attachment_host.ToString(), value);
            }
        }

        public string P_attachment_device
        {
            get
            {
                return GetAttribute(AttributeKey.attachment_device.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.attachment_device.ToString(), value);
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

        public string P_attr
        {
            get
            {
                return GetAttribute(AttributeKey.attr.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.attr.ToString(), value);
            }
        }



        public string P_ctime
        {
            get
            {
                return GetAttribute(AttributeKey.ctime.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.ctime.ToString(), value);
            }
        }

        public override string ToString()
        {
            // Always includes the uuid part. A missing uuid gives "vol1 - uuid:[]", because C#
            // concatenation treats null as empty.
            return P_name + " - uuid:[" + P_uuid + "]";
        }
    }
}
