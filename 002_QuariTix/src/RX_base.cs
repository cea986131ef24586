/*
 * Keeps an XML element name plus a lock-guarded map of its attribute strings, fills the map from
 * XML text or an XPath node, and writes it back as one attribute-only element. FromXml finds the
 * first element bearing the name given to the constructor and hands it to ParseAttributes, which
 * stores each requested attribute through SetAttribute. ToXml and ToXmlForLogging wrap
 * WriteAttribute, or its masked twin, in start and end tags, escaping values via FormatXml. Static
 * helpers classify OS strings, convert millisecond Unix times and format byte counts.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.IO;

namespace QuariTix
{
    [Serializable]
    public class RX_base
    {
        /// <summary>
        /// Created on the first SetAttribute and null until then; all access to it goes through a
        /// lock on lock_attrList.
        /// </summary>
        private Dictionary<String, String> attrList = null;
        private Object lock_attrList = new Object();

        private String nodeName = "";
        public String NodeName
        {
            get { return (nodeName); }
        }

        public RX_base(String nodeName)
        {
            this.nodeName = nodeName;
        }

        public virtual Boolean HasAttribute()
        {
            lock (lock_attrList)
            {
                return (attrList != null && attrList.Keys.Count > 0);
            }
        }

        /// <summary>
        /// Removing before Add replaces an earlier value instead of throwing on a duplicate key.
        /// </summary>
        public virtual void SetAttribute(String name, String value)
        {
            lock (lock_attrList)
            {
                if (attrList == null)
                {
                    attrList = new Dictionary<string, string>();
                }
                if (attrList.ContainsKey(name))
                    attrList.Remove(name);
                attrList.Add(name, value);
            }
        }

        /// <summary>
        /// Returns null both when the map does not exist yet and when the name was never set.
        /// </summary>
        public virtual String GetAttribute(String name)
        {
            lock (lock_attrList)
            {
                if (attrList == null || attrList.ContainsKey(name) == false)
                    return (null);
                return (attrList[name]);
            }
        }

        /// <summary>
        /// XPathNavigator.GetAttribute returns an empty string for a missing attribute, so every
        /// requested name gets an entry, with "" when the attribute is absent. A null argument
        /// makes it do nothing.
        /// </summary>
        public virtual void ParseAttributes(String[] attrArray, XPathNavigator nv)
        {
            if (attrArray != null && nv != null)
            {
                foreach (String name in attrArray)
                {
                    SetAttribute(name, nv.GetAttribute(name, ""));
                }
            }
        }

        /// <summary>
        /// Joins name="value" pairs with single spaces, escaping each value once via FormatXml.
        /// Empty values are skipped, such as those stored for absent attributes. Any pair already
        /// written is longer than one character, which is what the separator test relies on.
        /// </summary>
        public virtual String WriteAttribute()
        {
            String s = "";
            lock (lock_attrList)
            {
                foreach (String name in attrList.Keys)
                {
                    if (FormatXml(attrList[name]) != null && FormatXml(attrList[name]).Length > 0)
                    {
                        if (s.Length > 1)
                        {
                            s += " ";
                        }
                        s += name + "=\"" + FormatXml(attrList[name]) + "\"";
                    }
                }
            }
            return s;
        }

        public String WriteAttributeForLogging()
        {
            String s = "";
            lock (lock_attrList)
            {
                foreach (String name in attrList.Keys)
                {
                    if (FormatXml(attrList[name]) != null && FormatXml(attrList[name]).Length > 0)
                    {
                        String s1 = FormatXml(attrList[name]);
                        // Values of attributes whose lower-cased name contains "password" or
                        // "pwd", such as "userPwd", are replaced by six asterisks.
                        if (name.ToLower().IndexOf("password") >= 0 || name.ToLower().IndexOf("pwd") >= 0)
                            s1 = "******";
                        if (s.Length > 1)
                        {
                            s += " ";
                        }
                        s += name + "=\"" + s1 + "\"";
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Produces "&lt;name attrs&gt;" or, when HasAttribute is false, just "&lt;name&gt;".
        /// </summary>
        public virtual String WriteStartElement()
        {
            String s = "";
            s = "<" + NodeName;
            if (HasAttribute())
            {
                s += " " + WriteAttribute();
            }
            s += ">";
            return (s);
        }

        public virtual String WriteEndElement()
        {
            return ("</" + NodeName + ">");
        }

        /// <summary>
        /// Only an empty element is produced; there is never child content.
        /// </summary>
        public virtual String ToXml()
        {
            return (WriteStartElement() + WriteEndElement());
        }

        /// <summary>
        /// Not virtual, so overrides of WriteStartElement or WriteAttribute do not affect it.
        /// </summary>
        public String ToXmlForLogging()
        {
            String s = "";
            s = "<" + NodeName;
            if (HasAttribute())
            {
                s += " " + WriteAttributeForLogging();
            }
            s += ">";
            return (s + WriteEndElement());
        }

        /// <summary>
        /// Needs "windows" in the name, and then either an exact listed name or "server" anywhere,
        /// case-insensitively. "Windows 2003" and "Windows 2000" qualify only through the exact
        /// match.
        /// </summary>
        public static Boolean isWindowsServer(String os_name)
        {
            if (isWindows(os_name)
                && (os_name.Equals("Windows 2003")
                        || os_name.Equals("Windows Server 2008")
                        || os_name.Equals("Windows 2000")
                        || os_name.Equals("Windows Server 2008 R2")
                        || os_name.Equals("Windows Server 2012")
                        || os_name.Equals("Windows Server 2012 R2")
                        || os_name.Equals("Windows Server 2016")
                        || os_name.Equals("Windows Server 2016 R2")
                        || os_name.ToLower().IndexOf("server") >= 0))
                return true;
            return false;
        }

        public static Boolean isWindows(String os_name)
        {
            if (os_name.ToLower().IndexOf("windows") >= 0)
                return true;
            return false;
        }

        /// <summary>
        /// Order matters: "darwin" contains "win", so the Windows test excludes it and "Darwin"
        /// reaches "Mac OS". "Ubuntu Linux" matches "nux" and "FreeBSD" matches its own test, both
        /// giving "Linux". An unmatched name such as "Solaris", a null, or a one-character string
        /// is returned as is.
        /// </summary>
        public static String formatOSCategory(String os_name)
        {
            if (os_name == null || os_name.Length <= 1)
                return os_name;

            if (os_name.ToLower().IndexOf("win") >= 0 && os_name.ToLower().IndexOf("darwin") < 0)
            {
                return "Windows";
            }
            else if (os_name.ToLower().IndexOf("mac") >= 0 || os_name.ToLower().IndexOf("darwin") >= 0)
            {
                return "Mac OS";
            }
            else if (os_name.ToLower().IndexOf("nux") >= 0)
            {
                return "Linux";
            }
            else if (os_name.ToLower().IndexOf("linux") >= 0)
            {
                return "Linux";
            }
            else if (os_name.ToLower().IndexOf("nix") >= 0)
            {
                return "Unix";
            }
            else if (os_name.ToLower().IndexOf("unix") >= 0)
            {
                return "Unix";
            }
            else if (os_name.ToLower().IndexOf("freebsd") >= 0)
            {
                return "Linux";
            }
            return os_name;
        }

        /// <summary>
        /// Runs the same ordered tests but gives lower-case codes; "AIX Unix" gives "unix" through
        /// the "nix" test.
        /// </summary>
        public static String formatOSShortCategory(String os_name)
        {
            if (os_name == null || os_name.Length <= 1)
                return os_name;

            if (os_name.ToLower().IndexOf("win") >= 0 && os_name.ToLower().IndexOf("darwin") < 0)
            {
                return "win";
            }
            else if (os_name.ToLower().IndexOf("mac") >= 0 || os_name.ToLower().IndexOf("darwin") >= 0)
            {
                return "mac";
            }
            else if (os_name.ToLower().IndexOf("nux") >= 0)
            {
                return "linux";
            }
            else if (os_name.ToLower().IndexOf("nix") >= 0)
            {
                return "unix";
            }
            else if (os_name.ToLower().IndexOf("freebsd") >= 0)
            {
                return "linux";
            }
            return os_name;
        }

        /// <summary>
        /// Keeps only the digits, prefixed with x, then maps anything containing 86 but not 64 to
        /// x86 and everything else to x64. For example, i386 becomes x386 and so x86, and amd64 and
        /// x86_64 give x64.
        /// Null or one-character input is returned unchanged.
        /// </summary>
        public static String formatOSArch(String os_arch)
        {
            String str = "x";
            if (os_arch == null || os_arch.Length <= 1)
                return os_arch;
            for (int i = 0; i < os_arch.Length; i++)
            {
                if (Char.IsDigit(os_arch[i]))
                {
                    str += os_arch[i].ToString();
                }
            }
            if (str.Equals("x86"))
                return str;
            if (str.IndexOf("86") >= 0 && str.IndexOf("64") < 0)
                return "x86";
            // With no digits at all, as in "arm", str stays "x" and the result is "x64".
            return "x64";
        }

        /// <summary>
        /// Input over 100000 characters is streamed: the reader finds the first element named
        /// nodeName, rebuilds it as a self-closing tag holding only its attributes, and loads just
        /// that fragment. Shorter input is loaded whole. Resolvers are set to null on every parser,
        /// so external resources are not fetched.
        /// </summary>
        public virtual void FromXml(String xml, String[] attrArray)
        {
            if (xml.Length > 100000)
            {
                XmlTextReader reader = new XmlTextReader(new StringReader(xml));
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.LocalName.Equals(this.nodeName))
                    {
                        XPathNavigator xNav = null;
                        String xml1 = "<" + reader.Name;
                        for (int k = 0; k < reader.AttributeCount; k++)
                        {
                            reader.MoveToAttribute(k);
                            // The reader returns unescaped values, so each character is escaped
                            // again through XmlEscape before going back inside quotes.
                            xml1 = xml1 + " " + reader.Name + "=\"" + String.Concat(Array.ConvertAll(reader.Value.ToCharArray(), XmlEscape)) + "\"";
                        }
                        // Reads on to the next end tag and closes the rebuilt tag with "/>"; no
                        // content is copied.
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.EndElement)
                            {
                                xml1 = xml1 + "/>";
                                break;
                            }
                        }
                        XmlDocument xml_doc = new XmlDocument();
                        xml_doc.XmlResolver = null;
                        xml_doc.LoadXml(xml1);
                        xNav = xml_doc.CreateNavigator();
                        ParseAttributes(attrArray, xNav.SelectSingleNode("//" + NodeName));
                        break;
                    }
                }
                reader.Close();
            }
            else
            {
                XmlDocument xml_doc = new XmlDocument();
                xml_doc.XmlResolver = null;
                xml_doc.LoadXml(xml);
                XPathNavigator xNav = xml_doc.CreateNavigator();
                ParseAttributes(attrArray, xNav.SelectSingleNode("//" + NodeName));
            }

        }

        private static string XmlEscape(Char c)
        {
            switch (c)
            {
                case '"': return "&quot;";
                case '&': return "&amp;";
                case '\'': return "&apos;";
                case '<': return "&lt;";
                case '>': return "&gt;";
                default: return c.ToString();
            }
        }

        /// <summary>
        /// Decodes the five entities and then encodes the characters again, so raw and
        /// already-escaped text both end up escaped once. For example, "a &amp; b" and "a &amp;amp;
        /// b" each become "a &amp;amp; b".
        /// </summary>
        public static String FormatXml(String in_xml)
        {
            if (in_xml == null)
                return null;
            in_xml = in_xml.Replace(@"&quot;", "\"");
            in_xml = in_xml.Replace(@"&amp;", "&");
            in_xml = in_xml.Replace(@"&apos;", "'");
            in_xml = in_xml.Replace(@"&lt;", "<");
            in_xml = in_xml.Replace(@"&gt;", ">");

            in_xml = in_xml.Replace(@"&", @"&amp;");
            in_xml = in_xml.Replace("\"", "&quot;");
            in_xml = in_xml.Replace(@"'", "&apos;");
            in_xml = in_xml.Replace(@"<", "&lt;");
            in_xml = in_xml.Replace(@">", "&gt;");
            return in_xml;
        }

        public static String UnformatXml(String in_xml)
        {
            if (in_xml == null)
                return null;
            in_xml = in_xml.Replace(@"&quot;", "\"");
            in_xml = in_xml.Replace(@"&amp;", "&");
            in_xml = in_xml.Replace(@"&apos;", "'");
            in_xml = in_xml.Replace(@"&lt;", "<");
            in_xml = in_xml.Replace(@"&gt;", ">");
            return in_xml;
        }

        /// <summary>
        /// Takes milliseconds after 1970-01-01, which ToLocalTime treats as UTC because the kind is
        /// Unspecified, and returns local time. Zero or less gives DateTime.MaxValue.
        /// </summary>
        internal static DateTime Parse(double unixTimeStampMS)
        {
            if (unixTimeStampMS <= 0)
                return DateTime.MaxValue;
            DateTime dtDateTime = new DateTime(1970, 1, 1);
            dtDateTime = dtDateTime.AddMilliseconds(unixTimeStampMS);
            return dtDateTime.ToLocalTime();
        }

        /// <summary>
        /// Inverse of Parse: converts to UTC, subtracts the epoch and truncates, so 1970-01-01
        /// 00:00:01.5 UTC gives 1500.
        /// </summary>
        internal static long ToUnixTimeStampMS(DateTime dtVal)
        {
            TimeSpan span = (dtVal.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0));
            return (long)span.TotalMilliseconds;
        }

        /// <summary>
        /// Tries divisors from 1024^4 down to 1 and uses the first one the value exceeds, printing
        /// up to two decimals. So 1536 gives "1.5 KB", exactly 1024 gives "1024 Bytes", 1 gives "1
        /// Bytes" through the special case, and zero or less gives "0 Bytes".
        /// </summary>
        public static String FormatBytes(Int64 bytes)
        {
            String[] Suffix = { "TB", "GB", "MB", "KB", "Bytes" };
            Int64 divisor = (Int64)Math.Pow(1024, Suffix.Length - 1);
            foreach (String suffix in Suffix)
            {
                if (bytes > divisor || (bytes == 1 && divisor == 1))
                    return String.Format("{0:##.##} {1}", decimal.Divide(bytes, divisor), suffix);
                divisor = divisor / 1024;
            }
            return "0 Bytes";
        }
    }
}
