/*
 * Holds one ftpserver_bucket_browse element whose only parsed attribute is bucketname. Objects
 * come from a navigator, an XML string or the empty constructor.
 */
using System;
using System.Xml.Serialization;
using System.Xml.XPath;
namespace QuariTix
{
        public class RX_ftpserver_bucket_browse : RX_base
        {
            public enum AttributeKey
            {
                bucketname
            }

            public RX_ftpserver_bucket_browse() : base(RX_ftpserver_bucket_browse.NodeName)
            {
            }

            public RX_ftpserver_bucket_browse(XPathNavigator nv) : base(RX_ftpserver_bucket_browse.NodeName)
            {
                if (nv.HasAttributes)
                {
                    ParseAttributes(Enum.GetNames(typeof(RX_ftpserver_bucket_browse.AttributeKey)), nv);

                }
            }

            /// <summary>
            /// FromXml receives only the bucketname key, so other attributes in the string are not
            /// read into the object.
            /// </summary>
            public RX_ftpserver_bucket_browse(string xml) : base(RX_ftpserver_bucket_browse.NodeName)
            {
                FromXml(xml, Enum.GetNames(typeof(RX_ftpserver_bucket_browse.AttributeKey)));
            }








            static public string NodeName { get { return "ftpserver_bucket_browse"; } }




    }
}
