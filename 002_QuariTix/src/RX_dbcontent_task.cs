/*
 * Represents one dbcontent_task element, built from an XML string, from an XPath node, or empty,
 * with attribute names taken from AttributeKey. The class has no typed properties. fromXml2List
 * collects every dbcontent_task element in a document, and unlike the string constructor it does
 * not catch parse errors.
 */
using System.Collections.Generic;
using System;

namespace QuariTix
{
    // <dbcontent_task id="" path="" sizebytes="" modified="" dbcontent_id="" task_id="" attr="" ctime="" />
    public class RX_dbcontent_task : RX_base
    {
        /// <summary>
        /// Only the names of these keys are used in this class, as the list given to FromXml and
        /// ParseAttributes.
        /// </summary>
        public enum AttributeKey : int
        {
            id,
            path,
            sizebytes,
            modified,
            dbcontent_id,
            task_id,
            attr,
            ctime
        }
        /// <summary>
        /// The values are distinct powers of two, so 9 means Disabled and Offline together. This
        /// class does not read them.
        /// </summary>
        public enum attrValue : int
        {
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16

        }

        public RX_dbcontent_task(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(System.Enum.GetNames(typeof(RX_dbcontent_task.AttributeKey)), nv);
        }
        public RX_dbcontent_task()
            : base(NodeName)
        {

        }
        public RX_dbcontent_task(string xml)
            : base(NodeName)
        {
            // Exceptions from FromXml are swallowed, which can leave an object whose attributes
            // were never set.
            try
            {

                FromXml(xml, System.Enum.GetNames(typeof(RX_dbcontent_task.AttributeKey)));

            }
            catch (Exception)
            {
            }
        }
        public static string NodeName
        {
            get
            {
                return "dbcontent_task";
            }
        }


        /// <summary>
        /// Returns null when no dbcontent_task element exists.
        /// </summary>
        public static List<RX_dbcontent_task> fromXml2List(string xml)
        {
            List<RX_dbcontent_task> list = null;

            System.Xml.XmlDocument data = new System.Xml.XmlDocument();
            data.LoadXml(xml);
            System.Xml.XPath.XPathNavigator nv = data.CreateNavigator();
            string nodepath = "//" + NodeName;

            System.Xml.XPath.XPathNodeIterator nodes = nv.Select(nodepath);
            if (nodes.Count > 0)
            {
                list = new List<RX_dbcontent_task>();

                while (nodes.MoveNext())
                {
                    list.Add(new RX_dbcontent_task(nodes.Current));
                }

            }
            return list;
        }
       
    }
}
