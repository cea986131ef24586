/*
 * Holds one ftindexer_object element's attributes, read from a navigator or XML string or left
 * empty. No typed properties are defined, so values are reached only through the base attribute
 * store.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
        public class RX_ftindexer_object : RX_base
        {
            public enum AttributeKey
            {
                /// <summary>
                /// Only attributes with these names are kept when parsing.
                /// </summary>
                seq, score, object_id, agenttype, dataset_id, dataagent_id, mountpath_id, modified, name, sizeinbytes, nextindex, totalhits

            }
            public RX_ftindexer_object(XPathNavigator nv) : base(RX_ftindexer_object.NodeName)
            {
                if (nv.HasAttributes)
                {
                    ParseAttributes(Enum.GetNames(typeof(RX_ftindexer_object.AttributeKey)), nv);

                }
            }
            public RX_ftindexer_object(string xml) : base(RX_ftindexer_object.NodeName)
            {
                FromXml(xml, Enum.GetNames(typeof(RX_ftindexer_object.AttributeKey)));
            }
            public RX_ftindexer_object():base(RX_ftindexer_object.NodeName)
            {

            }
            static public string NodeName { get { return "ftindexer_object"; } }
        }
}
