// Stand-in for WMI on a Hyper-V host behind System.Management, with only the members
// Program.ProbeHyperV calls. Instances of class K in namespace N come from
// $WMI_STUB_DIR/<N, its backslashes as folders>/K.xml, one element per instance whose attributes
// are its properties. A namespace is there when its folder holds a class file: a folder holding only
// child namespaces (root\virtualization above v2) is none. Only "SELECT * FROM <class>" is understood.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace System.Management
{
    public class ManagementScope
    {
        public ManagementScope(string path)
        {
            // "\\server\root\virtualization" names the namespace root\virtualization.
            Namespace = Regex.Replace(path, @"^\\\\[^\\]+\\", "");
        }

        internal string Namespace { get; private set; }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        internal string QueryString { get; private set; }
    }

    public class ManagementObjectSearcher
    {
        readonly ManagementScope scope;
        readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.scope = scope;
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            string folder = Path.Combine(Environment.GetEnvironmentVariable("WMI_STUB_DIR") ?? ".", scope.Namespace.Replace('\\', Path.DirectorySeparatorChar));
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, "*.xml").Length == 0)
                throw new Exception("Invalid namespace ");
            Match m = Regex.Match(query.QueryString, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new Exception("Invalid query ");

            ManagementObjectCollection results = new ManagementObjectCollection();
            string file = Path.Combine(folder, m.Groups[1].Value + ".xml");
            if (File.Exists(file))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                        results.Add(new ManagementObject((XmlElement)node));
                }
            }
            return results;
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObject
    {
        readonly XmlElement instance;

        internal ManagementObject(XmlElement instance)
        {
            this.instance = instance;
        }

        public object this[string propertyName]
        {
            get
            {
                if (!instance.HasAttribute(propertyName))
                    throw new Exception("Not found ");
                return instance.GetAttribute(propertyName);
            }
        }
    }
}
