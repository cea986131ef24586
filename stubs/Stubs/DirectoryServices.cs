// Stand-in for Active Directory behind System.DirectoryServices, with only the members Program.cs
// calls. The directory of host H ("LDAP://H") is the LDIF file $LDAP_STUB_DIR/H.ldif: a "dn:" line
// then "attribute: value" lines, entries separated by a blank line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace System.DirectoryServices
{
    public class DirectoryServicesCOMException : COMException
    {
        public DirectoryServicesCOMException(string message) : base(message) { }
    }

    public class DirectoryEntry : IDisposable
    {
        readonly string path;
        readonly string username;
        readonly string password;

        public DirectoryEntry(string path, string username, string password)
        {
            this.path = path;
            this.username = username;
            this.password = password;
        }

        /// <summary>
        /// Binds: reads the directory and checks the login, as reading NativeObject does.
        /// </summary>
        public object NativeObject
        {
            get { return Bind(); }
        }

        public void Dispose()
        {
        }

        internal List<ResultPropertyCollection> Bind()
        {
            // Only the host part of the path is used, so every search sees all entries of the file
            // whatever distinguished name follows the host. Active Directory searches below the
            // named object instead. Each Bind, through NativeObject or FindAll, also rereads the
            // file and rechecks the login.
            string host = path.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase) ? path.Substring(7).Split('/')[0] : path;
            string file = Path.Combine(Environment.GetEnvironmentVariable("LDAP_STUB_DIR") ?? ".", host + ".ldif");
            if (host.Length == 0 || !File.Exists(file))
                throw new COMException("The server is not operational.");

            List<ResultPropertyCollection> entries = new List<ResultPropertyCollection>();
            ResultPropertyCollection entry = null;
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Trim().Length == 0)
                {
                    entry = null;
                    continue;
                }
                int colon = line.IndexOf(':');
                if (colon <= 0 || line.StartsWith("#"))
                    continue;
                if (entry == null)
                {
                    entry = new ResultPropertyCollection();
                    entries.Add(entry);
                }
                entry[line.Substring(0, colon).Trim()].Add(line.Substring(colon + 1).Trim());
            }

            foreach (ResultPropertyCollection e in entries)
            {
                // The password goes through Has, which ignores case, whereas Active Directory
                // passwords are case-sensitive.
                if ((e.Has("sAMAccountName", username) || e.Has("cn", username) || e.Has("dn", username)) && e.Has("userPassword", password))
                    return entries;
            }
            throw new DirectoryServicesCOMException("The user name or password is incorrect.");
        }
    }

    public class DirectorySearcher
    {
        readonly DirectoryEntry searchRoot;

        public DirectorySearcher(DirectoryEntry searchRoot)
        {
            this.searchRoot = searchRoot;
        }

        public string Filter { get; set; }

        public SearchResultCollection FindAll()
        {
            SearchResultCollection results = new SearchResultCollection();
            foreach (ResultPropertyCollection e in searchRoot.Bind())
            {
                int pos = 0;
                if (String.IsNullOrEmpty(Filter) || Matches(e, Filter, ref pos))
                    results.Add(new SearchResult(e));
            }
            return results;
        }

        /// <summary>
        /// Evaluates one parenthesized filter at pos: (&amp;...), (|...) or (attribute=value), where
        /// value "*" tests presence and \XX escapes are decoded.
        /// </summary>
        static bool Matches(ResultPropertyCollection e, string filter, ref int pos)
        {
            if (filter[pos] != '(')
                throw new ArgumentException("The search filter " + filter + " is invalid.");
            pos++;
            char op = filter[pos];
            if (op == '&' || op == '|')
            {
                pos++;
                bool result = op == '&';
                while (filter[pos] == '(')
                {
                    bool m = Matches(e, filter, ref pos);
                    result = op == '&' ? result && m : result || m;
                }
                pos++;
                return result;
            }

            int end = filter.IndexOf(')', pos);
            string item = filter.Substring(pos, end - pos);
            pos = end + 1;
            int eq = item.IndexOf('=');
            string name = item.Substring(0, eq);
            string value = item.Substring(eq + 1);
            // Only a lone * tests presence. A value such as j* is compared as literal text,
            // whereas LDAP treats * inside a value as a substring wildcard.
            if (value == "*")
                return e[name].Count > 0;
            return e.Has(name, Unescape(value));
        }

        static string Unescape(string value)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 2 < value.Length)
                {
                    sb.Append((char)int.Parse(value.Substring(i + 1, 2), NumberStyles.HexNumber));
                    i += 2;
                }
                else
                {
                    sb.Append(value[i]);
                }
            }
            return sb.ToString();
        }
    }

    public class SearchResultCollection : List<SearchResult>, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class SearchResult
    {
        internal SearchResult(ResultPropertyCollection properties)
        {
            Properties = properties;
        }

        public ResultPropertyCollection Properties { get; private set; }
    }

    /// <summary>
    /// The attributes of one entry, by name case-insensitively; a missing one is an empty collection.
    /// </summary>
    public class ResultPropertyCollection
    {
        readonly Dictionary<string, ResultPropertyValueCollection> values = new Dictionary<string, ResultPropertyValueCollection>(StringComparer.OrdinalIgnoreCase);

        public ResultPropertyValueCollection this[string name]
        {
            get
            {
                if (!values.ContainsKey(name))
                    values[name] = new ResultPropertyValueCollection();
                return values[name];
            }
        }

        internal bool Has(string name, string value)
        {
            foreach (object v in this[name])
                if (String.Equals(v.ToString(), value, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }
    }

    public class ResultPropertyValueCollection : List<object>
    {
    }
}
