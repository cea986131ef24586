/*
 * Wraps one ftindexing element that holds a single licensed attribute, built from an XPath
 * navigator or an XML string through the base parser.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
        public class RX_ftindexing : RX_base
        {
            public enum AttributeKey
            {
                licensed
            }
            /// <summary>
            /// Only the licensed attribute is read, and only when the node has any attributes.
            /// </summary>
            public RX_ftindexing(XPathNavigator nv) : base(RX_ftindexing.NodeName)
            {
                if (nv.HasAttributes)
                {
                    ParseAttributes(Enum.GetNames(typeof(RX_ftindexing.AttributeKey)), nv);

                }
            }
            public RX_ftindexing(string xml) : base(RX_ftindexing.NodeName)
            {
                FromXml(xml, Enum.GetNames(typeof(RX_ftindexing.AttributeKey)));
            }



            static public string NodeName { get { return "ftindexing"; } }





        }
}
