/*
 * Represents a dbcontent_block element whose parse list holds four names: dbcontent_task_id,
 * block_hashsha1, segment and attr. The class has no typed properties, so values are read through
 * the base class with AttributeKey names. Errors from the XML string constructor are swallowed,
 * but fromXml2List lets a malformed document throw from LoadXml.
 */
using System.Collections.Generic;
using System;

namespace QuariTix
{
    // <dbcontent_block id="1" dbcontent_task_id="" block_hashsha1="" segment="" attr="" ctime="" />
    public class RX_dbcontent_block : RX_base
    {
        /// <summary>
        /// id and ctime are not in this enum, so they are not among the names passed to FromXml and
        /// ParseAttributes.
        /// </summary>
        public enum AttributeKey : int
        {
            dbcontent_task_id,
            block_hashsha1,
            segment,
            attr,
        }
        public enum attrValue : int
        {
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16

        }

        public RX_dbcontent_block(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(System.Enum.GetNames(typeof(RX_dbcontent_block.AttributeKey)), nv);
        }
        public RX_dbcontent_block()
            : base(NodeName)
        {

        }
        public RX_dbcontent_block(string xml)
            : base(NodeName)
        {
            // Any exception from FromXml is caught and dropped, so the object is still created.
            // Callers cannot tell failed parsing from empty input.
            try
            {

                FromXml(xml, System.Enum.GetNames(typeof(RX_dbcontent_block.AttributeKey)));

            }
            catch (Exception)
            {
            }
        }
        public static string NodeName
        {
            get
            {
                return "dbcontent_block";
            }
        }


        /// <summary>
        /// Returns null when no dbcontent_block element is found.
        /// </summary>
        public static List<RX_dbcontent_block> fromXml2List(string xml)
        {
            List<RX_dbcontent_block> list = null;

            System.Xml.XmlDocument data = new System.Xml.XmlDocument();
            data.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = data.CreateNavigator();
            string nodepath = "//" + NodeName;

            System.Xml.XPath.XPathNodeIterator nodes = nv.Select(nodepath);
            if (nodes.Count > 0)
            {
                list = new List<RX_dbcontent_block>();

                while (nodes.MoveNext())
                {
                    list.Add(new RX_dbcontent_block(nodes.Current));
                }

            }
            return list;
        }
       
    }
}
