/*
 * Runs -adprobe and -adlogin against a directory read from an LDIF file. Directory writes that
 * file into a fresh temp folder and returns LDAP_STUB_DIR pointing at it; AdUsersTests reuses it.
 * Each instance gets its own folder through the env field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Xunit;

namespace Tests
{
    /// <summary>
    /// -adprobe and -adlogin against the directory stand-in, reading $LDAP_STUB_DIR/corp.test.ldif.
    /// </summary>
    public class DirectoryTests
    {
        /// <summary>
        /// Blank lines separate three entries: admin, who logs in with adminpw; jdoe, whose
        /// password secret serves -adlogin; and the Staff group, which has no password. The file is
        /// named corp.test.ldif to match the host the agent binds to.
        /// </summary>
        public const string Ldif =
            "dn: CN=Administrator,CN=Users,DC=corp,DC=test\nobjectClass: user\ncn: Administrator\nsAMAccountName: admin\nuserPassword: adminpw\n\n" +
            "dn: CN=John Doe,CN=Users,DC=corp,DC=test\nobjectClass: top\nobjectClass: user\ncn: John Doe\nsAMAccountName: jdoe\n" +
            "displayName: John Doe\ntitle: Engineer\nmail: jdoe@corp.test\nmaxpwdage: 2027-03-01\nuserPassword: secret\n\n" +
            "dn: CN=Staff,CN=Groups,DC=corp,DC=test\nobjectClass: group\ncn: Staff\n";

        public static Dictionary<string, string> Directory()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            System.IO.Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "corp.test.ldif"), Ldif);
            return new Dictionary<string, string> { { "LDAP_STUB_DIR", folder } };
        }

        readonly Dictionary<string, string> env = Directory();

        XmlElement Probe(string orgunit, string name, string pwd)
        {
            // Probe always logs in as admin, so pwd decides whether the bind succeeds.
            return Agent.Run(env, "-adprobe", "-domain", "corp.test", "-orgunit", orgunit, "-objectname", name, "-username", "admin", "-pwd", pwd);
        }

        [Fact]
        public void ProbeFindsAUserBySamAccountName()
        {
            XmlElement ack = Probe("User", "jdoe", "adminpw");

            Assert.Equal("0", ack.GetAttribute("errorcode"));
            XmlNodeList users = ack.SelectNodes("user");
            Assert.Equal(1, users.Count);
            XmlElement user = (XmlElement)users[0];
            // The username joins the domain to sAMAccountName, and notes joins displayName and
            // title with ", ".
            Assert.Equal("corp.test\\jdoe", user.GetAttribute("username"));
            Assert.Equal("John Doe, Engineer", user.GetAttribute("notes"));
            Assert.Equal("jdoe@corp.test", user.GetAttribute("email"));
        }

        [Fact]
        public void ProbeForAGroupFindsGroupsOnly()
        {
            // "staff" finds cn Staff because attribute values are compared without regard to case.
            Assert.Equal(1, Probe("Group", "staff", "adminpw").SelectNodes("user").Count);
            Assert.Equal(0, Probe("Group", "jdoe", "adminpw").SelectNodes("user").Count);
        }

        [Fact]
        public void ProbeForAnUnknownNameFindsNobody()
        {
            // "j*" finds nobody because the directory compares values as literal text rather than
            // as a wildcard.
            XmlElement ack = Probe("User", "j*", "adminpw");

            Assert.Equal("0", ack.GetAttribute("errorcode"));
            Assert.Equal(0, ack.SelectNodes("user").Count);
        }

        [Fact]
        public void ProbeWithAWrongPasswordFails()
        {
            XmlElement ack = Probe("User", "jdoe", "wrong");

            Assert.Equal("642", ack.GetAttribute("errorcode"));
            Assert.Equal("The user name or password is incorrect.", ack.GetAttribute("message"));
        }

        [Fact]
        public void LoginChecksThePassword()
        {
            Assert.Equal("0", Agent.Run(env, "-adlogin", "corp.test\\jdoe", "secret").GetAttribute("errorcode"));

            XmlElement refused = Agent.Run(env, "-adlogin", "corp.test\\jdoe", "wrong");
            // A failed login reports 643, where a failed probe bind reports 642.
            Assert.Equal("643", refused.GetAttribute("errorcode"));
            Assert.Equal("The user name or password is incorrect.", refused.GetAttribute("message"));

            // No domain prefix: an answer all the same, not a crash.
            Assert.Equal("643", Agent.Run(env, "-adlogin", "jdoe", "secret").GetAttribute("errorcode"));
        }
    }
}
