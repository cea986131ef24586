/*
 * Wraps an aliyun_bucket element as an RX_base attribute record whose only known attribute is
 * bucketname. The record can start empty, be read from a navigator when the node has attributes,
 * or be parsed from an XML string.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_aliyun_bucket : RX_base
    {
        public enum AttributeKey
        {
            bucketname,/* string */
        }
        
        public RX_aliyun_bucket()
            : base(NodeName)
        {
        }

        public RX_aliyun_bucket(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_aliyun_bucket(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public static string NodeName
        {
            get
            {
                return "aliyun_bucket";
            }
        }
    }
}
