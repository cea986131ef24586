/*
 * Checks -adusers against a local SQL server script (sqlserver.py). Each test instance builds an
 * SQLite database in its own temp folder from tables.sql plus a few users and two community
 * domains, then starts the script on that folder and reads its port. It then runs the agent and
 * reads the users table back. The directory comes from DirectoryTests.Directory, so community 7
 * (domain corp.test) reaches the LDIF entries and community 8 (host nohost) has no file to bind
 * to. Dispose kills the server process after each test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Xunit;

namespace Tests
{
    /// <summary>
    /// -adusers against stubs/sqlserver.py, on a database made from the shipped tables, and the
    /// directory stand-in.
    /// </summary>
    public class AdUsersTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each fact, so every test gets a fresh folder, database
        /// and server.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly Process server;
        readonly string port;
        readonly Dictionary<string, string> env = DirectoryTests.Directory();

        public AdUsersTests()
        {
            Directory.CreateDirectory(folder);
            // The database must be complete before the server starts on the folder. Users 1 to 3
            // belong to community 7 and user 4 to community 8. Only jdoe has a directory entry:
            // localuser has no domain prefix, and kept is not in the LDIF.
            Python("import sqlite3, sys\nc = sqlite3.connect(sys.argv[1])\nc.executescript(open(sys.argv[2]).read())\nc.executescript(sys.argv[3])",
                Path.Combine(folder, "agentdb.db"), Path.Combine(Agent.Root, "001_ValmeRixAgent", "sql", "tables.sql"),
                "insert into users values (1, 7, 'CORP\\jdoe', null, 0, 0, null);" +
                "insert into users values (2, 7, 'localuser', null, 0, 0, null);" +
                "insert into users values (3, 7, 'CORP\\kept', 'kept@corp.test', 0, 0, 'old');" +
                "insert into users values (4, 8, 'NOWHERE\\x', null, 0, 0, null);" +
                "insert into community_domain values (7, 'admin', 'adminpw', 'User', 'corp.test');" +
                "insert into community_domain values (8, 'admin', 'adminpw', 'User', 'nohost');");
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Agent.Root, "stubs", "sqlserver.py") + "\" 0 \"" + folder + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            port = server.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            server.Kill();
            server.Dispose();
        }

        static string Python(string script, params string[] args)
        {
            ProcessStartInfo info = new ProcessStartInfo("python3") { UseShellExecute = false, RedirectStandardOutput = true };
            info.Arguments = "-c \"" + script.Replace("\"", "\\\"") + "\"";
            foreach (string a in args)
                info.Arguments += " \"" + a.Replace("\\", "\\\\") + "\"";
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // A nonzero exit fails the test here, so a broken setup script is not reported
                // later as a wrong table.
                Assert.Equal(0, p.ExitCode);
                return output;
            }
        }

        XmlElement AdUsers(string community)
        {
            // The -email and -expiration flags are the switches this test relies on to have mail,
            // notes and expiry copied.
            return Agent.Run(env, "-adusers", "-community", community, "-email", "1", "-expiration", "1", "-dsname", "127.0.0.1," + port, "-dbname", "agentdb", "-username", "sa", "-pwd", "pw");
        }

        [Fact]
        public void CopiesEmailNotesAndExpiryFromTheDirectory()
        {
            Assert.Equal("0", AdUsers("7").GetAttribute("errorcode"));

            // maxpwdage 2027-03-01 counts as local midnight, in milliseconds since the Unix epoch.
            // In a UTC time zone that is 20878 days, or 1803859200000.
            long expire = (long)(new DateTime(2027, 3, 1).ToUniversalTime() - new DateTime(1970, 1, 1)).TotalMilliseconds;
            string rows = Python("import sqlite3, sys\nfor r in sqlite3.connect(sys.argv[1]).execute('select * from users where community_id = 7 order by id'): print(r)", Path.Combine(folder, "agentdb.db"));
            // Only row 1 changes: it gets the mail, the expiry, and notes made from displayName
            // and title. Rows 2 and 3 have no matching directory entry and keep their values, and
            // row 4 lies outside community 7.
            Assert.Equal(
                "(1, 7, 'CORP\\\\jdoe', 'jdoe@corp.test', 0, " + expire + ", 'John Doe, Engineer')\n" +
                "(2, 7, 'localuser', None, 0, 0, None)\n" +
                "(3, 7, 'CORP\\\\kept', 'kept@corp.test', 0, 0, 'old')\n", rows);
        }

        [Fact]
        public void FailsWhenTheCommunitysDirectoryIsUnreachable()
        {
            XmlElement ack = AdUsers("8");

            // No nohost.ldif exists, so binding fails and the agent reports that message with
            // error code 642.
            Assert.Equal("642", ack.GetAttribute("errorcode"));
            Assert.Equal("The server is not operational.", ack.GetAttribute("message"));
        }
    }
}
