/*
 * Holds one dataagentproperty element as a triple of dataagent_id, name and value, read through
 * string properties that map onto RX_base attributes. fromXml2List parses an XML string and builds
 * an instance for every dataagentproperty element at any depth. It indexes them by their name
 * attribute, so a caller can look a property up by name. Instances come from a navigator, or are
 * built empty and filled through the setters.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;

namespace QuariTix
{
    /// <summary>
    /// Enum class for attributes of dataagentproperty
    ///</summary>
    public class RX_dataagentproperty : RX_base
    {
        #region Static
        /// <summary>
        /// Enums for the nodes attributes
        ///</summary>
        public enum AttributeKey { dataagent_id, name, value };
        // identify the xml string root
        public static string NodeName
        {
            get { return "dataagentproperty"; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for dataagentproperty
        ///</summary>
        public RX_dataagentproperty(): base(RX_dataagentproperty.NodeName)
        {
        }

        /// <summary>
        /// Constructor for dataagentproperty
        ///</summary>
        public RX_dataagentproperty(XPathNavigator nv): base(RX_dataagentproperty.NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(typeof(RX_dataagentproperty.AttributeKey).GetEnumNames(), nv);
            }
        }

        #endregion

        #region Properties


        #region Accessor properties
        /// <summary>
        /// Property for attribute dataagent_id
        ///</summary>
        public string P_dataagent_id
        {
            get { return GetAttribute(RX_dataagentproperty.AttributeKey.dataagent_id.ToString()); }
            // The setter calls value.ToString(), so assigning null throws NullReferenceException;
            // the same holds for the other two setters.
            set { SetAttribute(RX_dataagentproperty.AttributeKey.dataagent_id.ToString(), value.ToString()); }
        }
        /// <summary>
        /// Property for attribute name
        ///</summary>
        public string P_name
        {
            get { return GetAttribute(RX_dataagentproperty.AttributeKey.name.ToString()); }
            set { SetAttribute(RX_dataagentproperty.AttributeKey.name.ToString(), value.ToString()); }
        }
        /// <summary>
        /// Property for attribute value
        ///</summary>
        public string P_value
        {
            get { return GetAttribute(RX_dataagentproperty.AttributeKey.value.ToString()); }
            set { SetAttribute(RX_dataagentproperty.AttributeKey.value.ToString(), value.ToString()); }
        }

        #endregion
        #endregion

        /// <summary>
        /// Returns null, not an empty dictionary, when no matching element exists. Keys are the
        /// name attribute, so names must be unique within the document: if two elements are both
        /// named timeout, the second Add throws ArgumentException.
        /// </summary>
        public static Dictionary<string, RX_dataagentproperty> fromXml2List(string xml)
        {
            Dictionary<string, RX_dataagentproperty> res = null;
            XmlDocument doc = new XmlDocument();
            // Clearing the resolver keeps LoadXml from fetching external DTDs or entities.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            XPathNavigator navigator = doc.CreateNavigator();
            string x = "//" + RX_dataagentproperty.NodeName;
            // The leading // selects matching elements anywhere in the document, in document
            // order.
            XPathNodeIterator iter = navigator.Select(x);
            if (iter.Count > 0)
            {
                res = new Dictionary<string, RX_dataagentproperty>();
                while (iter.MoveNext())
                {
                    RX_dataagentproperty c = new RX_dataagentproperty(iter.Current);
                    res.Add(c.P_name, c);
                }
            }
            return res;
        }


    }
}
