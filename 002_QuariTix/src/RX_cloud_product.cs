/*
 * Holds the attributes of a cloud_product XML element in an RX_base, with the readable names taken
 * from AttributeKey. An instance can be built empty, from a navigator on the element (attributes
 * are parsed only if it has any), or from an XML string given to FromXml.
 */
using System;
using RSConstants;
using System.Xml.XPath;

namespace QuariTix
{
    /// <summary>
    /// cloud product info
    /// </summary>
    [Serializable]
    public class RX_cloud_product : QuariTix.RX_base
    {   
        public enum AttributeKey
        {
            os_name=0,
            cloud_id,
            productid,
            partnerid,
            cloud_version,
        }

        public static string NodeName
        {
            get
            {
                return "cloud_product";
            }
        }

        public RX_cloud_product() : base(NodeName) 
        {            
        }

        public RX_cloud_product(XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(Enum.GetNames(typeof(RX_cloud_product.AttributeKey)), nv);
            }
        }

        public RX_cloud_product(string xml)
            : base(RX_cloud_product.NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(RX_cloud_product.AttributeKey)));
        }        
    }
}
