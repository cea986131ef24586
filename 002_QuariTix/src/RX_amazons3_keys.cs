/*
 * Wraps an amazons3_keys element as an RX_base attribute record holding a secret key, an access
 * key, a region code and allowChild text, each exposed as a string property over the attribute of
 * the same name. The record starts empty, is filled from a navigator only when the node has
 * attributes, or is parsed from an XML string with the AttributeKey names.
 */
using System;
using System.Xml.XPath;
namespace QuariTix
{
    public class RX_amazons3_keys : RX_base
    {
        /// <summary>
        /// The member names are the attribute names, so renaming one changes what is read from and
        /// written to the XML.
        /// </summary>
        public enum AttributeKey
        {
            secretKey,/* string(105) */
            accessKey,/* string(60) */
            regionCode,/* string(255)  */
            allowChild/* string(255) */
        }

        public RX_amazons3_keys()
            : base(NodeName)
        {
        }

        public RX_amazons3_keys(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_amazons3_keys(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public static string NodeName
        {
            get
            {
                return "amazons3_keys";
            }
        }

        /// <summary>
        /// The setters call value.ToString(), so assigning null throws NullReferenceException.
        /// </summary>
        public String P_secretKey
        {
            get
            {
                return GetAttribute(AttributeKey.secretKey.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.secretKey.ToString(), value.ToString());
            }
        }

        public String P_accessKey
        {
            get
            {
                return GetAttribute(AttributeKey.accessKey.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.accessKey.ToString(), value.ToString());
            }
        }

        public String P_regionCode
        {
            get
            {
                return GetAttribute(AttributeKey.regionCode.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.regionCode.ToString(), value.ToString());
            }
        }

        public String P_allowChild
        {
            get
            {
                return GetAttribute(AttributeKey.allowChild.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.allowChild.ToString(), value.ToString());
            }
        }
    }
}
