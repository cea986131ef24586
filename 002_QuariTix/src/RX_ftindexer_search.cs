/*
 * Carries the attributes of one ftindexer_search element. They are parsed from a navigator or XML
 * string through the base class, or the object is created empty for filling.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
        public class RX_ftindexer_search : RX_base
        {
            public enum conditionValue
            {
                Exact, AND, OR, NOT
            }
            public enum fileTypeValue
            {
                File
            }
            public enum AttributeKey
            {
                /// <summary>
                /// Each name is both a parsed XML attribute and the lookup key in the base store.
                /// Attributes outside this list are not read.
                /// </summary>
                id, contents, condition, fileType, content_id, dataset_id, dataagent_id, mountpath_id, start_time, end_time, startindex, numrecords
            }

            /// <summary>
            /// Elements without attributes are left empty instead of parsed.
            /// </summary>
            public RX_ftindexer_search(XPathNavigator nv) : base(RX_ftindexer_search.NodeName)
            {
                if (nv.HasAttributes)
                {
                    ParseAttributes(Enum.GetNames(typeof(RX_ftindexer_search.AttributeKey)), nv);

                }
            }
            public RX_ftindexer_search(string xml) : base(RX_ftindexer_search.NodeName)
            {
                FromXml(xml, Enum.GetNames(typeof(RX_ftindexer_search.AttributeKey)));
            }
            public RX_ftindexer_search():base(RX_ftindexer_search.NodeName)
            {

            }


            


            static public string NodeName { get { return "ftindexer_search"; } }





        }
}
