/*
 * Represents one huaweicloud_bucket element that carries a bucketname attribute. It is parsed
 * through the base class from a navigator or XML string, or created empty.
 */
using System;
using System.Xml.Serialization;
using System.Xml.XPath;
namespace QuariTix
{
        public class RX_huaweicloud_bucket : RX_base
        {
            public enum AttributeKey
            {
                bucketname
            }

            public RX_huaweicloud_bucket() : base(RX_huaweicloud_bucket.NodeName)
            {
            }

            /// <summary>
            /// A node without attributes yields an object with only the element name set.
            /// </summary>
            public RX_huaweicloud_bucket(XPathNavigator nv) : base(RX_huaweicloud_bucket.NodeName)
            {
                if (nv.HasAttributes)
                {
                    ParseAttributes(Enum.GetNames(typeof(RX_huaweicloud_bucket.AttributeKey)), nv);

                }
            }

            /// <summary>
            /// Only bucketname is read from the string, and no typed property exposes it here.
            /// </summary>
            public RX_huaweicloud_bucket(string xml) : base(RX_huaweicloud_bucket.NodeName)
            {
                FromXml(xml, Enum.GetNames(typeof(RX_huaweicloud_bucket.AttributeKey)));
            }








            static public string NodeName { get { return "huaweicloud_bucket"; } }




    }
}
