/*
 * Wraps an azure_keys element as an RX_base attribute record with a connection string and
 * allowChild text, both exposed as string properties over attributes of the same name. The record
 * starts empty, is filled from a navigator only when the node has attributes, or is parsed from an
 * XML string.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_azure_keys : RX_base
    {
        public enum AttributeKey
        {
            connectionstring,/* string(105) */
            allowChild// string
        }

        public RX_azure_keys()
            : base(NodeName)
        {
        }

        public RX_azure_keys(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_azure_keys(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public static string NodeName
        {
            get
            {
                return "azure_keys";
            }
        }

        /// <summary>
        /// The setter calls value.ToString(), so assigning null throws NullReferenceException; the
        /// getter returns the stored attribute text.
        /// </summary>
        public String P_connectionstring
        {
            get
            {
                return GetAttribute(AttributeKey.connectionstring.ToString());
            }
            set
            {
                SetAttribute(AttributeKey.connectionstring.ToString(), value.ToString());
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
