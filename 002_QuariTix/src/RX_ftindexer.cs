/*
 * Holds the attributes of one ftindexer XML element, parsed from a navigator or an XML string or
 * created empty. Only the names in AttributeKey are read.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
        public class RX_ftindexer : RX_base
        {
            public enum AttributeKey
            {
                /// <summary>
                /// Each member name is the XML attribute name passed to the base parser. The class
                /// defines no typed properties, so values stay as text in the base store.
                /// </summary>
                id, name, hostname, port, version, os_name, os_version, os_arch, processorcount, attr, ctime, notes
            }
            public RX_ftindexer(XPathNavigator nv) : base(RX_ftindexer.NodeName)
            {
                if (nv.HasAttributes)
                {
                    ParseAttributes(Enum.GetNames(typeof(RX_ftindexer.AttributeKey)), nv);

                }
            }
            public RX_ftindexer(string xml) : base(RX_ftindexer.NodeName)
            {
                FromXml(xml, Enum.GetNames(typeof(RX_ftindexer.AttributeKey)));
            }
            public RX_ftindexer():base(RX_ftindexer.NodeName)
            {

            }



            static public string NodeName { get { return "ftindexer"; } }





        }
}
