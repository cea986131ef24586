/*
 * Holds credentials and account identifiers as attributes of one huaweicloud_keys element. They
 * are parsed from a navigator or XML string, or set through string properties. The static
 * getEndPoint maps a region code to an object-storage endpoint URL and does not depend on any
 * instance.
 */
using System;
using System.Xml.Serialization;
using System.Xml.XPath;
namespace QuariTix
{
        public class RX_huaweicloud_keys : RX_base
        {
            public enum AttributeKey
            {
                secretKey,
                accessKey,
                regionCode,
                epID,
                domainID,
                userID,
                allowChild


            }

            public RX_huaweicloud_keys() : base(RX_huaweicloud_keys.NodeName)
            {
            }

            public RX_huaweicloud_keys(XPathNavigator nv) : base(RX_huaweicloud_keys.NodeName)
            {
                if (nv.HasAttributes)
                {
                    ParseAttributes(Enum.GetNames(typeof(RX_huaweicloud_keys.AttributeKey)), nv);

                }
            }

            public RX_huaweicloud_keys(string xml) : base(RX_huaweicloud_keys.NodeName)
            {
                FromXml(xml, Enum.GetNames(typeof(RX_huaweicloud_keys.AttributeKey)));
            }

    /// <summary>
    /// Lowercases the code and compares it against eleven fixed region codes, returning the
    /// matching endpoint, so CN-North-4 matches cn-north-4. Ten endpoints share one host pattern
    /// built from the region code, and the my-kualalumpur-1 entry maps to a host in another domain.
    /// Any other code returns null, so callers must check the result. A null regionCode throws
    /// NullReferenceException at the first ToLower.
    /// </summary>
    public static string getEndPoint(string regionCode)
    {
        if (regionCode.ToLower().Equals("af-south-1"))
            return  "https://obs.af-south-1.myhuaweicloud.com";
        if (regionCode.ToLower().Equals("cn-north-4"))
            return  "https://obs.cn-north-4.myhuaweicloud.com";
        if (regionCode.ToLower().Equals("cn-north-1"))
            return  "https://obs.cn-north-1.myhuaweicloud.com";
        if (regionCode.ToLower().Equals("cn-east-2"))
            return "https://obs.cn-east-2.myhuaweicloud.com";
        if (regionCode.ToLower().Equals("cn-east-3"))
            return  "https://obs.cn-east-3.myhuaweicloud.com";
        if (regionCode.ToLower().Equals("cn-south-1"))
            return "https://obs.cn-south-1.myhuaweicloud.com";
        if (regionCode.ToLower().Equals("cn-southwest-2"))
            return "https://obs.cn-southwest-2.myhuaweicloud.com";
        if (regionCode.ToLower().Equals("ap-southeast-2"))
            return  "https://obs.ap-southeast-2.myhuaweicloud.com";
        if (regionCode.ToLower().Equals("ap-southeast-1"))
            return "https://obs.ap-southeast-1.myhuaweicloud.com";
        if (regionCode.ToLower().Equals("ap-southeast-3"))
            return "https://obs.ap-southeast-3.myhuaweicloud.com";
        if (regionCode.ToLower().Equals("my-kualalumpur-1"))
            return "https://obs.my-kualalumpur-1.alphaedge.tmone.com.my";
            // Reached only when no listed region matched.
            return null;
    }








    static public string NodeName { get { return "huaweicloud_keys"; } }

    /// <summary>
    /// Each setter calls ToString on the value, so assigning null throws. Getters return the stored
    /// text unchanged.
    /// </summary>
    public string P_secretKey
    {
        get { return base.GetAttribute(AttributeKey.secretKey.ToString()); }
        set { base.SetAttribute(AttributeKey.secretKey.ToString(), value.ToString()); }
    }
    public string P_accessKey
    {
        get { return base.GetAttribute(AttributeKey.accessKey.ToString()); }
        set { base.SetAttribute(AttributeKey.accessKey.ToString(), value.ToString()); }
    }
    /// <summary>
    /// Holds the code that getEndPoint expects. Nothing here checks it against the listed regions.
    /// </summary>
    public string P_regionCode
    {
        get { return base.GetAttribute(AttributeKey.regionCode.ToString()); }
        set { base.SetAttribute(AttributeKey.regionCode.ToString(), value.ToString()); }
    }
    public string P_epID
    {
        get { return base.GetAttribute(AttributeKey.epID.ToString()); }
        set { base.SetAttribute(AttributeKey.epID.ToString(), value.ToString()); }
    }
    public string P_domainID
    {
        get { return base.GetAttribute(AttributeKey.domainID.ToString()); }
        set { base.SetAttribute(AttributeKey.domainID.ToString(), value.ToString()); }
    }
    public string P_userID
    {
        get { return base.GetAttribute(AttributeKey.userID.ToString()); }
        set { base.SetAttribute(AttributeKey.userID.ToString(), value.ToString()); }
    }
    /// <summary>
    /// Kept as text, with no conversion to a boolean.
    /// </summary>
    public string P_allowChild
    {
        get { return base.GetAttribute(AttributeKey.allowChild.ToString()); }
        set { base.SetAttribute(AttributeKey.allowChild.ToString(), value.ToString()); }
    }
}
}
