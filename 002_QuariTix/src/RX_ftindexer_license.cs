/*
 * Represents one ftindexer_license element: an OS category with licensed and used counts. It is
 * parsed through the base class from a navigator or XML string and exposes these values as typed
 * properties.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
        /* Root Element */
        [Serializable]
        public class RX_ftindexer_license : RX_base
        {
            public enum AttributeKey
            {
                os_category,
                licensed,
                used
            }
            public RX_ftindexer_license(XPathNavigator nv) : base(RX_ftindexer_license.NodeName)
            {
                if (nv.HasAttributes)
                {
                    ParseAttributes(Enum.GetNames(typeof(RX_ftindexer_license.AttributeKey)), nv);
                }
            }
            public RX_ftindexer_license(string xml) : base(RX_ftindexer_license.NodeName)
            {
                FromXml(xml, Enum.GetNames(typeof(RX_ftindexer_license.AttributeKey)));
            }
            public RX_ftindexer_license():base(RX_ftindexer_license.NodeName)
            {

            }






            static public string NodeName { get { return "ftindexer_license"; } }

            public string P_os_category
            {
                get { return base.GetAttribute(AttributeKey.os_category.ToString()); }
                // Assigning null throws, because ToString is called on the value before it is
                // stored.
                set { base.SetAttribute(AttributeKey.os_category.ToString(), value.ToString()); }
            }
            /// <summary>
            /// Int32.Parse throws when the stored text is not a whole number. Reading this property
            /// or P_used therefore needs the attribute to hold numeric text. Unlike TryParse-based
            /// getters, there is no default of 0.
            /// </summary>
            public int P_licensed
            {
                get { return Int32.Parse(base.GetAttribute(AttributeKey.licensed.ToString())); }
                set { base.SetAttribute(AttributeKey.licensed.ToString(), value.ToString()); }
            }
            public int P_used
            {
                get { return Int32.Parse(base.GetAttribute(AttributeKey.used.ToString())); }
                set { base.SetAttribute(AttributeKey.used.ToString(), value.ToString()); }
            }
    }
}
