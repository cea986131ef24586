/*
 * Wraps one dataset_storage XML element in the RX_base attribute store and exposes its attributes
 * as typed properties. An object is built empty, from an XML string through FromXml, or from an
 * XPath node through ParseAttributes. Both parsers receive the AttributeKey names as their list of
 * attributes. fromXml2List loads a whole document and builds one object for each dataset_storage
 * element it finds at any depth. The class keeps no fields of its own: each getter parses
 * attribute text on every read, and each setter writes the value back as text through
 * SetAttribute.
 */
using System.Collections.Generic;

namespace QuariTix
{
  // <dataset_storage  id="" dataset_id="" community_id="" community_name="" dataset_name="" agent_name="" dataagent_hostname="" community_reseller_name="" community_customer_name="" selected_size="" storage_size="" sizeinbytes="" storage_time="" ctime="" />
    [System.Serializable()]
    public class RX_dataset_storage : RX_base
    {
        /// <summary>
        /// These are the attribute names used in this class. GetNames turns the enum into the
        /// string list handed to FromXml and ParseAttributes, so a name left out of this enum is
        /// not in that list.
        /// </summary>
        public enum AttributeKey : int
        {
            id,
            dataset_id,
            sizeinbytes,
            ctime,
            community_id,
            community_name,
            community_reseller_name,
            community_customer_name,
            dataset_name,
            agent_name,
            dataagent_hostname,
            selected_size,
            storage_size,
            storage_time,
            /// <summary>
            /// ratio has no setter here and is read only through P_ratio.
            /// </summary>
            ratio
        }

        public RX_dataset_storage()
            : base(NodeName)
        {
            
        }
        public RX_dataset_storage(string xml)
            : base(NodeName)
        {
            // Nothing here catches exceptions from FromXml, unlike the string constructors of
            // RX_dbcontent_block and RX_dbcontent_task.
            FromXml(xml, System.Enum.GetNames(typeof(RX_dataset_storage.AttributeKey)));
        }

        public RX_dataset_storage(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            // A node without attributes skips parsing, so the attributes stay as the base
            // constructor left them.
            if (nv.HasAttributes)
                ParseAttributes(System.Enum.GetNames(typeof(RX_dataset_storage.AttributeKey)), nv);
        }
        public static string NodeName
        {
            get
            {
                return "dataset_storage";
            }
        }

        /// <summary>
        /// Two objects are equal when their id texts are equal as strings, so "7" and "07" differ.
        /// Any object that is not an RX_dataset_storage, including null, is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {

            RX_dataset_storage RX = obj as RX_dataset_storage;
            if (RX == null)
                return false;
            return GetAttribute(AttributeKey.id.ToString()).Equals(RX.GetAttribute(AttributeKey.id.ToString()));
        }

        /// <summary>
        /// Returns null, not an empty list, when the XML holds no dataset_storage element, so
        /// callers must check for null before iterating. LoadXml throws XmlException on malformed
        /// text.
        /// </summary>
        public static List<RX_dataset_storage> fromXml2List(string xml)
        {
            List<RX_dataset_storage> list = null;

            System.Xml.XmlDocument data = new System.Xml.XmlDocument();
            data.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = data.CreateNavigator();
            // The // prefix matches dataset_storage elements at any depth, so wrapper elements
            // around the list do not matter.
            string nodepath = "//" + NodeName;
            
            System.Xml.XPath.XPathNodeIterator nodes = nv.Select(nodepath);
            if (nodes.Count > 0)
            {
                list = new List<RX_dataset_storage>();

                while (nodes.MoveNext())
                {
                    // Each matched element's navigator goes to the XPathNavigator constructor,
                    // which parses that element's attributes.
                    list.Add(new RX_dataset_storage(nodes.Current));
                }

             }
            return list;
        }

        /// <summary>
        /// int.Parse throws unless the stored id text is an integer. The setter writes the number
        /// in its default string form.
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
        /// <summary>
        /// This property reads community_name through int.Parse, so it throws unless that attribute
        /// holds integer text.
        /// </summary>
        public int P_community_name
        {
            get
            {
                return int.Parse(GetAttribute(AttributeKey.community_name.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.community_name.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// value.ToString() on a null string throws NullReferenceException, so this setter and the
        /// other string setters in this class reject null.
        /// </summary>
        public string P_dataset_id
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
        /// Read-only. It divides the stored number by 100, so "250" gives 2.5, while a null or
        /// empty attribute gives 0 instead of throwing. double.Parse uses the current culture's
        /// decimal separator.
        /// </summary>
        public double P_ratio
        {
            get
            {
                string ratio = GetAttribute(AttributeKey.ratio.ToString());
                if (!string.IsNullOrEmpty(ratio))
                    return double.Parse(ratio) / 100;
                else
                    return 0;
            }
        }
        /// <summary>
        /// long.Parse allows sizes beyond the int range and throws on text that is not a whole
        /// number.
        /// </summary>
        public long P_sizeinbytes
        {
            get
            {
                return long.Parse(GetAttribute(AttributeKey.sizeinbytes.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.sizeinbytes.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// Treats ctime as Unix milliseconds, the form the setter writes; zero or negative means no
        /// date.
        /// </summary>
        public System.DateTime P_ctimeDateTime
        {
            get
            {
                // The value is parsed as a double, so fractional text is accepted. Zero or less
                // never reaches the base Parse.
                double ctime = double.Parse(GetAttribute(AttributeKey.ctime.ToString()));

                if (ctime <= 0)
                    return System.DateTime.MinValue;
                else
                    return Parse(ctime);
            }
            set
            {
                // DateTime.MinValue is written as "0", which the getter maps back to MinValue, so
                // an unset date survives a round trip.
                long date = 0;
                if (value != System.DateTime.MinValue)
                    date = ToUnixTimeStampMS(value);
                SetAttribute(AttributeKey.ctime.ToString(), date.ToString());

            }
        }
        /// <summary>
        /// This is the raw view of the same ctime attribute that P_ctimeDateTime uses. long.Parse
        /// accepts only whole numbers, so this getter throws on fractional text that
        /// P_ctimeDateTime would accept.
        /// </summary>
        public long P_ctime
        {
            get
            {
                return long.Parse(GetAttribute(AttributeKey.ctime.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.ctime.ToString(), value.ToString());

            }
        }
        public string P_community_customer_name
        {
            get
            {
                return GetAttribute(AttributeKey.community_customer_name.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.community_customer_name.ToString(), value.ToString());
            }
        }
        public string P_dataagent_hostname
        {
            get
            {
                return GetAttribute(AttributeKey.dataagent_hostname.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.dataagent_hostname.ToString(), value.ToString());
            }
        }
        public string P_agent_name
        {
            get
            {

                return GetAttribute(AttributeKey.agent_name.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.agent_name.ToString(), value.ToString());
            }
        }
        public string P_dataset_name
        {
            get
            {
                return GetAttribute(AttributeKey.dataset_name.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.dataset_name.ToString(), value.ToString());
            }
        }
        public string P_community_reseller_name
        {
            get
            {
                return GetAttribute(AttributeKey.community_reseller_name.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.community_reseller_name.ToString(), value.ToString());
            }
        }
        public long P_selected_size
        {
            get
            {
                return long.Parse(GetAttribute(AttributeKey.selected_size.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.selected_size.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// Formats P_selected_size through the base FormatBytes on every read, so it throws
        /// whenever the long.Parse in P_selected_size does.
        /// </summary>
        public string P_selected_sizeString
        {
            get
            {
                return FormatBytes(P_selected_size);
            }
        }
        public long P_storage_size
        {
            get
            {
                return long.Parse(GetAttribute(AttributeKey.storage_size.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.storage_size.ToString(), value.ToString());
            }
        }
        /// <summary>
        /// Same pattern as P_selected_sizeString, applied to storage_size.
        /// </summary>
        public string P_storage_sizeString
        {
            get
            {
                return FormatBytes(P_storage_size);
            }
        }

    }

}
