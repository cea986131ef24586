/*
 * Wraps an excontent element with read-only string properties for id, dataset_id, component and
 * componentname. An object is built from an XML string, from an XPath node, or empty, each reading
 * the AttributeKey names. fromXml2List differs from the other list builders in these files because
 * it returns the elements sorted by their logicalpath attribute.
 */
using System.Collections.Generic;
using System;


namespace QuariTix
{
    //  <excontent id="1" dataset_id="2" server="" component="PFStore" vsswriter="67c8243d-c28b-4aae-9f1d-5d7c4bcc95da" componentnumber="4" logicalpath="MS SQL Server Express 2008 R2\MSSQL10_50.SQLEXPRESS" componentname="SQL Expr Backup" attr="0" ctime="0.0014178438720000"/>
    public class RX_excontent : RX_base
    {
        public enum AttributeKey : int
        {
            id,
            dataset_id,
            server,
            component,
            vsswriter,
            componentnumber,
            logicalpath,
            componentname,
            attr,
            ctime,
            lastprunetime,

        }
        public enum attrValue : int
        {
            Disabled = 1,
            MarkForDelete = 2,
            Detached = 4,
            Offline = 8,
            NotExist = 16

        }
        public RX_excontent(System.Xml.XPath.XPathNavigator nv)
            : base(NodeName)
        {
            if (nv.HasAttributes)
                ParseAttributes(System.Enum.GetNames(typeof(RX_excontent.AttributeKey)), nv);
        }

        public RX_excontent(string xml)
            : base(NodeName)
        {
            FromXml(xml, System.Enum.GetNames(typeof(RX_excontent.AttributeKey)));
        }
        public RX_excontent()
            : base(NodeName)
        {

        }
        public static string NodeName
        {
            get
            {
                return "excontent";
            }
        }


        /// <summary>
        /// Returns null when no excontent element exists.
        /// </summary>
        public static List<RX_excontent> fromXml2List(string xml)
        {
            List<RX_excontent> list = null;

            System.Xml.XmlDocument data = new System.Xml.XmlDocument();
            data.LoadXml(xml);
            System.Xml.XPath.XPathNavigator root = data.CreateNavigator();
            string nodepath = "//" + NodeName;
     
            // Compiling the expression lets AddSort attach the ordering before Select runs. The
            // sort is an ascending text comparison with no case preference and the default
            // language. An element without logicalpath sorts as empty text, ahead of the others.
            System.Xml.XPath.XPathExpression exp = root.Compile(nodepath);
            exp.AddSort("@" + AttributeKey.logicalpath.ToString(), System.Xml.XPath.XmlSortOrder.Ascending,
                System.Xml.XPath.XmlCaseOrder.None, string.Empty,
                System.Xml.XPath.XmlDataType.Text);
            System.Xml.XPath.XPathNodeIterator nodes = root.Select(exp);
            
           
            if (nodes.Count > 0)
            {
                list = new List<RX_excontent>();

                while (nodes.MoveNext())
                {
                    list.Add(new RX_excontent(nodes.Current));
                }

            }
            return list;
        }
        public string P_id
        {
            get

            {
                return GetAttribute(AttributeKey.id.ToString());
            }
        }
        public string P_dataset_id
        {
            get

            {
                return GetAttribute(AttributeKey.dataset_id.ToString());
            }
        }
        public string P_component
        {
            get

            {
                return GetAttribute(AttributeKey.component.ToString());
            }
        }
        public string P_componentname
        {
            get

            {
                return GetAttribute(AttributeKey.componentname.ToString());
            }
        }
    }

}
