/*
 * Wraps an aliyun_bucket_browse element as an RX_base attribute record with browse_id, bucketname,
 * prefix and pagesize attributes and no typed accessors. The record starts empty, is filled from a
 * navigator only when the node has attributes, or is parsed from an XML string with the
 * AttributeKey names.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_aliyun_bucket_browse : RX_base
    {
        public enum AttributeKey
        {
            browse_id, /* uint64 */
            bucketname, /* string */
            prefix, /* string */
            pagesize, /* string */
            
        }

        public RX_aliyun_bucket_browse()
            : base(NodeName)
        {
        }

        public RX_aliyun_bucket_browse(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_aliyun_bucket_browse(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public static string NodeName
        {
            get
            {
                return "aliyun_bucket_browse";
            }
        }
    }
}
