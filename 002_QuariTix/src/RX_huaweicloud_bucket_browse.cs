/*
 * Holds one huaweicloud_bucket_browse element with browse_id, bucketname, backuptime, prefix and
 * pagesize attributes. It is parsed from a navigator or XML string or created empty. There are no
 * typed properties, so all values stay as text in the base store.
 */
using System;
using System.Xml.Serialization;
using System.Xml.XPath;
namespace QuariTix
{
        public class RX_huaweicloud_bucket_browse : RX_base
        {
            public enum AttributeKey
            {
                browse_id, bucketname, backuptime, prefix, pagesize
            }

            public RX_huaweicloud_bucket_browse() : base(RX_huaweicloud_bucket_browse.NodeName)
            {
            }

            public RX_huaweicloud_bucket_browse(XPathNavigator nv) : base(RX_huaweicloud_bucket_browse.NodeName)
            {
                if (nv.HasAttributes)
                {
                    ParseAttributes(Enum.GetNames(typeof(RX_huaweicloud_bucket_browse.AttributeKey)), nv);

                }
            }

            /// <summary>
            /// Only the five AttributeKey names are read from the string.
            /// </summary>
            public RX_huaweicloud_bucket_browse(string xml) : base(RX_huaweicloud_bucket_browse.NodeName)
            {
                FromXml(xml, Enum.GetNames(typeof(RX_huaweicloud_bucket_browse.AttributeKey)));
            }








            static public string NodeName { get { return "huaweicloud_bucket_browse"; } }




    }
}
