/*
 * Wraps a "community" XML element whose attributes live in RX_base and are read and written by
 * name through GetAttribute and SetAttribute, using the AttributeKey member names as attribute
 * names. A community is built in one of three ways: empty, from an XPathNavigator on an element,
 * or from an XML string. In the last two, only attribute names listed in AttributeKey are passed
 * to the parser. The static fromXml2List and fromXml2List2 methods load a whole document and build
 * one instance per community element found at any depth, sorted by name. The typed properties
 * convert the stored text on every read, so a bad stored value only fails when that property is
 * read.
 */
using System;
using System.Collections.Generic;

namespace QuariTix
{
    /// <summary>
    /// Summary description for RX_Community.
    /// </summary>
    [Serializable]
    public class RX_community :  RX_base, IComparable
    {
        /// <summary>
        /// Child communities are kept outside the attribute set and are null until a caller assigns
        /// P_child_communities; neither parsing method fills this field, so nested community
        /// elements come back as flat, separate entries.
        /// </summary>
        List<RX_community> lst_child_communities;

        /// <summary>
        /// Starts with no attributes, so properties that use Parse throw until their attribute has
        /// been set.
        /// </summary>
        public RX_community() : base(NodeName) { 
        }


        /// <summary>
        /// The navigator must be positioned on the element itself; an element with no attributes
        /// yields an instance with nothing set.
        /// </summary>
        public RX_community(System.Xml.XPath.XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }
        /// <summary>
        /// Parses the XML text through RX_base.FromXml, restricted to the AttributeKey names, just
        /// as the navigator constructor does.
        /// </summary>
        public RX_community(string xml) : base(NodeName) 
        {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey))); 
        }

        /// <summary>
        /// Each member name, as returned by ToString or Enum.GetNames, is the exact XML attribute
        /// name, so renaming a member changes which attribute is read and written.
        /// </summary>
        public enum AttributeKey
        {
            id, name, community_id, attr,
            dataquotabytes, dataquotaoption,
            storagequotabytes,
            storagequotaoption,
            ctime, notes, contact_name,
            contact_workphone, contact_cellphone,
            contact_email, address1, address2,
            city, stateprovince, country,
            zipcode, phone, fax, web, webportal,
            category, parent_community_name, admin_username,
            admin_password, admin_email,
            dataagent_dataquotabytes,
            user_dataquotabytes,
            retention,
            fileversions,
            autoupdateoption,
            autoupdateurl,
            server_count,
            pc_count, linux_count,
            mac_count, deleteoption
        };


        /// <summary>
        /// These are bit flags combined in the attr attribute; P_attrString tests them with bitwise
        /// AND.
        /// </summary>
        public enum attrValue
        {
            Disabled = 0x0001,
            MarkForDelete = 0x0002

        };

        /// <summary>
        /// Used both as the element name given to RX_base and in the "//community" XPath, so it
        /// must match the tag in the incoming XML.
        /// </summary>
        public static string NodeName
        {
            get { return "community"; }
        }



        /// <summary>
        /// Returns the name attribute, so string conversion and default display of a community show
        /// its name.
        /// </summary>
        public override string ToString()
        {
            return P_name;
        }


        /// <summary>
        /// Selects every community element anywhere in the document and returns them sorted by
        /// name. It returns null, not an empty list, when there are none. LoadXml throws on
        /// malformed XML before anything is selected.
        /// </summary>
        public static List<RX_community> fromXml2List(string xml)
        {
            List<RX_community> ret = null;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            System.Xml.XPath.XPathExpression xexp = nv.Compile("//" + NodeName);
            // Sorts the selected nodes by the text of their name attribute in ascending order, so
            // the result follows that order and not document order.
            xexp.AddSort("@" + AttributeKey.name, System.Xml.XPath.XmlSortOrder.Ascending, System.Xml.XPath.XmlCaseOrder.None, string.Empty, System.Xml.XPath.XmlDataType.Text);
            // Select the node 
            System.Xml.XPath.XPathNodeIterator xni_community = nv.Select(xexp);
            // Checking the count first is what makes the method return null instead of an empty
            // list for a document with no community elements.
            if (xni_community.Count > 0)
            {
                ret = new List<RX_community>();
                while (xni_community.MoveNext())
                {
                    ret.Add(new RX_community(xni_community.Current));
                }
            }
            return ret;
        }


        /// <summary>
        /// Uses the same selection and name sort as fromXml2List but returns a dictionary keyed by
        /// each element's id attribute. It returns null when nothing matches.
        /// </summary>
        public static Dictionary<string, RX_community> fromXml2List2(string xml)
        {
            Dictionary<string, RX_community> ret = null;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
            System.Xml.XPath.XPathExpression xexp = nv.Compile("//" + NodeName);
            xexp.AddSort("@" + AttributeKey.name, System.Xml.XPath.XmlSortOrder.Ascending, System.Xml.XPath.XmlCaseOrder.None, string.Empty, System.Xml.XPath.XmlDataType.Text);
            // Select the node 
            System.Xml.XPath.XPathNodeIterator xni_community = nv.Select(xexp);
            if (xni_community.Count > 0)
            {
                ret = new Dictionary<string, RX_community>();
                while (xni_community.MoveNext())
                {
                    RX_community community = new RX_community(xni_community.Current);
                    // Dictionary.Add throws ArgumentException when two elements share an id, which
                    // aborts the whole call with no partial result.
                    ret.Add(community.GetAttribute(RX_community.AttributeKey.id.ToString()), community);
                }
            }
            return ret;
        }

        public List<RX_community> P_child_communities
        {
            get
            {
                return lst_child_communities;
            }

            set
            {
                lst_child_communities = value;
            }
        }

        /// <summary>
        /// The id is kept as raw text and never parsed, unlike the numeric properties below.
        /// </summary>
        public string P_id
        {
            get { return this.GetAttribute(AttributeKey.id.ToString()); }
            set { this.SetAttribute(AttributeKey.id.ToString(), value); }

        }

        public string P_community_id
        {
            get { return this.GetAttribute(AttributeKey.community_id.ToString()); }
            set { this.SetAttribute(AttributeKey.community_id.ToString(), value); }
        }

        public string P_parent_community_name
        {
            get { return this.GetAttribute(AttributeKey.parent_community_name.ToString()); }
            set { this.SetAttribute(AttributeKey.parent_community_name.ToString(), value); }
        }

        /// <summary>
        /// The setter stores the result of FormatXml rather than the raw text, and the getter
        /// returns that stored text unchanged. Because of value.ToString(), assigning null throws
        /// NullReferenceException.
        /// </summary>
        public string P_name
        {
            get { return this.GetAttribute(AttributeKey.name.ToString()); }
            set { this.SetAttribute(AttributeKey.name.ToString(), FormatXml(value.ToString())); }
        }


        /// <summary>
        /// long.Parse runs on every read and throws if the stored text is not a valid integer. The
        /// setter writes the plain decimal text.
        /// </summary>
        public long P_storagequotabytes
        {
            get
            {
                return long.Parse(this.GetAttribute(AttributeKey.storagequotabytes.ToString()));
            }
            set { this.SetAttribute(AttributeKey.storagequotabytes.ToString(), value.ToString()); }
        }
        /// <summary>
        /// Formats the quota through RX_base.FormatBytes, so it throws in the same cases as
        /// P_storagequotabytes.
        /// </summary>
        public string P_storagequotabytesString
        {
            get
            {
                return RX_base.FormatBytes(P_storagequotabytes);
            }
        }

        public int P_storagequotaoption
        {
            get { return int.Parse(this.GetAttribute(AttributeKey.storagequotaoption.ToString())); }
            set { this.SetAttribute(AttributeKey.storagequotaoption.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Read and written the same way as P_storagequotabytes, with Parse on every read.
        /// </summary>
        public long P_dataquotabytes
        {
            get
            {
                return long.Parse(this.GetAttribute(AttributeKey.dataquotabytes.ToString()));
            }
            set { this.SetAttribute(AttributeKey.dataquotabytes.ToString(), value.ToString()); }
        }
        public string P_dataquotabytesString
        {
            get
            {
                return RX_base.FormatBytes(P_dataquotabytes);

            }
        }
        /// <summary>
        /// These name the expected values of P_dataquotaoption, but that property is a plain int
        /// and accepts any number.
        /// </summary>
        public enum dataQuotaOptionValue
        {
            NoAction = 0,
            ActionFail = 1
        };

        public int P_dataquotaoption
        {
            get { return int.Parse(this.GetAttribute(AttributeKey.dataquotaoption.ToString())); }
            set { this.SetAttribute(AttributeKey.dataquotaoption.ToString(), value.ToString()); }

        }

        /// <summary>
        /// Holds the attrValue bit flags as an integer; int.Parse throws if the attribute is not
        /// numeric.
        /// </summary>
        public int P_attr
        {
            get { return int.Parse(this.GetAttribute(AttributeKey.attr.ToString())); }
            set { this.SetAttribute(AttributeKey.attr.ToString(), value.ToString()); }
        }
        /// <summary>
        /// MarkForDelete is tested before Disabled, so attr 3 (both bits) gives "MarkForDelete",
        /// attr 1 gives "Disabled", and attr 0 or 4 (neither bit) gives "Enabled".
        /// </summary>
        public string P_attrString
        {
            get
            {
                int attr = P_attr;
                if ((attr & (int)attrValue.MarkForDelete) > 0)
                {
                    return attrValue.MarkForDelete.ToString();
                }
                else if ((attr & (int)attrValue.Disabled) > 0)
                {
                    return attrValue.Disabled.ToString();
                }

                return "Enabled";
            }
        }


        /// <summary>
        /// The getter parses the stored number as a double and converts it with RX_base.Parse. The
        /// setter writes the number from RX_base.ToUnixTimeStampMS. DateTime.MinValue is carried as
        /// 0 in both directions.
        /// </summary>
        public DateTime P_ctime
        {
            get
            {
                double t = double.Parse(this.GetAttribute(AttributeKey.ctime.ToString()));
                // A stored value of 0 or less is treated as "no time", so the "0" written for
                // MinValue reads back as MinValue.
                if (t <= 0)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return RX_base.Parse(t);
                }
            }

            set
            {
                long unix = 0;
                // Skipping the conversion for MinValue leaves unix at 0, which keeps the round
                // trip with the getter's "t <= 0" test.
                if (value != DateTime.MinValue)
                {
                    unix = RX_base.ToUnixTimeStampMS(value);
                }
                this.SetAttribute(AttributeKey.ctime.ToString(), unix.ToString());
            }
        }

        /// <summary>
        /// Free text goes through FormatXml before being stored, like the name.
        /// </summary>
        public string P_notes
        {
            get { return this.GetAttribute(AttributeKey.notes.ToString()); }
            set { this.SetAttribute(AttributeKey.notes.ToString(), FormatXml(value.ToString())); }
        }





        public string P_category
        {
            get { return this.GetAttribute(AttributeKey.category.ToString()); }
            set { this.SetAttribute(AttributeKey.category.ToString(), value); }
        }


        public string P_admin_username
        {
            get { return this.GetAttribute(AttributeKey.admin_username.ToString()); }
            set { this.SetAttribute(AttributeKey.admin_username.ToString(), FormatXml(value.ToString())); }
        }

        /// <summary>
        /// Stored as attribute text after FormatXml, in the same way as the other free-text fields.
        /// </summary>
        public string P_admin_password
        {
            get { return this.GetAttribute(AttributeKey.admin_password.ToString()); }
            set { this.SetAttribute(AttributeKey.admin_password.ToString(), 
                RX_base.FormatXml(value.ToString())); }
        }

        /// <summary>
        /// Uses the same Parse-on-read pattern as the other quota properties.
        /// </summary>
        public long P_dataagent_dataquotabytes
        {
            get
            {
                return long.Parse(this.GetAttribute(AttributeKey.dataagent_dataquotabytes.ToString()));
            }
            set { this.SetAttribute(AttributeKey.dataagent_dataquotabytes.ToString(), value.ToString()); }
        }
        public string P_dataagent_dataquotabytesString
        {
            get
            {
                return RX_base.FormatBytes(P_dataagent_dataquotabytes);
            }
        }
        /// <summary>
        /// Uses the same Parse-on-read pattern as the other quota properties.
        /// </summary>
        public long P_user_dataquotabytes
        {
            get
            {
                return long.Parse(this.GetAttribute(AttributeKey.user_dataquotabytes.ToString()));
            }
            set { this.SetAttribute(AttributeKey.user_dataquotabytes.ToString(), value.ToString()); }
        }

        public string P_user_dataquotabytesString
        {
            get
            {
                return RX_base.FormatBytes(P_user_dataquotabytes);
            }
        }

        /// <summary>
        /// Unlike the quota properties, this one never throws on read: missing or non-numeric text
        /// gives 0. For example, "30" gives 30 and "abc" gives 0, so 0 cannot be told apart from a
        /// stored 0.
        /// </summary>
        public int P_retention
        {
            get
            {
                int ret = 0;
                string retention = this.GetAttribute(AttributeKey.retention.ToString());
                if (int.TryParse(retention, out ret))
                {
                    return ret;
                }
                return 0;
            }

            set { this.SetAttribute(AttributeKey.retention.ToString(), value.ToString()); }
        }

        /// <summary>
        /// Uses the same TryParse fallback as P_retention, so an unreadable value reads as 0.
        /// </summary>
        public int P_fileversions
        {
            get
            {
                int ret = 0;
                string fileversions = this.GetAttribute(AttributeKey.fileversions.ToString());
                if (int.TryParse(fileversions, out ret))
                {
                    return ret;
                }
                return 0;
            }

            set { this.SetAttribute(AttributeKey.fileversions.ToString(), value.ToString()); }
        }


        /// <summary>
        /// Uses the same TryParse fallback, so an unreadable value reads as 0.
        /// </summary>
        public int P_autoupdateoption
        {
            get
            {
                int ret = 0;
                if (int.TryParse(this.GetAttribute(AttributeKey.autoupdateoption.ToString()), out ret))
                {
                    return ret;
                }
                return 0;
            }
            set { this.SetAttribute(AttributeKey.autoupdateoption.ToString(), value.ToString()); }
        }


        public string P_autoupdateurl
        {
            get { return this.GetAttribute(AttributeKey.autoupdateurl.ToString()); }
            set { this.SetAttribute(AttributeKey.autoupdateurl.ToString(), 
                RX_base.FormatXml(value.ToString())); }
        }

        /// <summary>
        /// This is read-only here, so the count is set only by parsed XML or a direct SetAttribute
        /// call. Unreadable text gives 0.
        /// </summary>
        public int P_server_count
        {
            get
            {
                int ret = 0;
                if (int.TryParse(this.GetAttribute(AttributeKey.server_count.ToString()), out ret))
                {
                    return ret;
                }
                return 0;
            }
        }

        /// <summary>
        /// Uses the same read-only TryParse pattern as P_server_count.
        /// </summary>
        public int P_pc_count
        {
            get
            {
                int ret = 0;
                if (int.TryParse(this.GetAttribute(AttributeKey.pc_count.ToString()), out ret))
                {
                    return ret;
                }
                return 0;
            }
        }

        /// <summary>
        /// Uses the same read-only TryParse pattern as P_server_count.
        /// </summary>
        public int P_linux_count
        {
            get
            {
                int ret = 0;
                if (int.TryParse(this.GetAttribute(AttributeKey.linux_count.ToString()), out ret))
                {
                    return ret;
                }
                return 0;
            }
        }
        /// <summary>
        /// Uses the same read-only TryParse pattern as P_server_count.
        /// </summary>
        public int P_mac_count
        {
            get
            {
                int ret = 0;
                if (int.TryParse(this.GetAttribute(AttributeKey.mac_count.ToString()), out ret))
                {
                    return ret;
                }
                return 0;
            }
        }
       /// <summary>
       /// These name the values of the deleteoption attribute, which has no typed property in this
       /// class and is reached through GetAttribute and SetAttribute.
       /// </summary>
       public enum deleteOptionValue
        {
            None = 0,
            ApplyRetention = 1,
            DeleteAll = 2
        };


        #region IComparable Members

        /// <summary>
        /// The cast throws InvalidCastException when obj is not an RX_community. An empty or null
        /// name on this side goes through string.Compare, which ranks null before any string and
        /// returns 0 when both names are null.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!string.IsNullOrEmpty(P_name))
            {
                return P_name.CompareTo(((QuariTix.RX_community)obj).P_name);
            }
            else
            {
                return string.Compare(P_name, ((QuariTix.RX_community)obj).P_name);
            }
        }

        #endregion
    }
}
