/*
 * Exercises the QuariTix record classes through their public calls. The calls covered are reading
 * a reply string or an XPath node, listing records, writing XML with escaping and password
 * masking, converting dates and sizes, naming flags and states, classifying OS strings, and
 * collecting nodes into a sorted RXCollection. Most tests share Reply: three fsobject elements and
 * one user with an escaped email and an expire of 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using QuariTix;
using RSConstants;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The QuariTix library's jobs through its public calls.
    /// </summary>
    public class LibraryTests
    {
        const string Reply =
            "<reply>" +
            "<fsobject path=\"b.txt\" sizebytes=\"1536\" modified=\"86400000\" />" +
            "<fsobject path=\"z\" attributes=\"Directory\" />" +
            "<fsobject path=\"a.txt\" sizebytes=\"10\" />" +
            "<user id=\"7\" username=\"CORP\\jdoe\" email=\"a &amp; b\" expire=\"0\" />" +
            "</reply>";

        [Fact]
        public void ReadsAReply()
        {
            // The string constructor picks the user element out of a reply that also holds other
            // elements.
            RX_users user = new RX_users(Reply);
            Assert.Equal("7", user.P_id);
            Assert.Equal("CORP\\jdoe", user.P_username);
            Assert.Equal("a & b", user.GetAttribute("email"));

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Reply);
            Assert.Equal("7", new RX_users(doc.CreateNavigator().SelectSingleNode("//user")).P_id);

            // Records without sizebytes first, then by path.
            Assert.Equal(new[] { "z", "a.txt", "b.txt" }, RX_fsobject.fromXml2List(Reply).Select(f => f.P_path));
        }

        [Fact]
        public void ListsAreNullOrEmptyAsEachClassDocuments()
        {
            // Classes differ when no element matches: fscontent, dataset and task give null, while
            // users and fsobject give an empty list.
            Assert.Null(RX_fscontent.fromXml2List(Reply));
            Assert.Null(RX_dataset.fromXml2List(Reply));
            Assert.Null(RX_task.fromXml2List(Reply));
            Assert.Empty(RX_users.fromXml2List("<reply />"));
            Assert.Empty(RX_fsobject.fromXml2List("<reply />"));
        }

        [Fact]
        public void StreamsALongReplyToTheSameAttributes()
        {
            StringBuilder padding = new StringBuilder("<reply>");
            // Padding repeats until the text passes 100000 characters.
            while (padding.Length <= 100000)
                padding.Append("<fscontent path=\"padding\" />");
            // Substring(7, Length - 15) drops "<reply>" (7 characters) and "</reply>" (8
            // characters). This leaves Reply's inner elements, which are placed ahead of the
            // padding.
            string longReply = padding.ToString().Replace("<reply>", "<reply>" + Reply.Substring(7, Reply.Length - 15)) + "</reply>";
            Assert.True(longReply.Length > 100000);

            RX_users streamed = new RX_users(longReply);
            RX_users loaded = new RX_users(Reply);
            // Every AttributeKey must read the same from the long reply as from the short one.
            foreach (string key in Enum.GetNames(typeof(RX_users.AttributeKey)))
                Assert.Equal(loaded.GetAttribute(key), streamed.GetAttribute(key));
            Assert.Equal("a & b", streamed.GetAttribute("email"));
        }

        [Fact]
        public void WritesARecord()
        {
            RX_users user = new RX_users();
            user.P_id = "9";
            user.P_notes = "R&D <lab>";
            user.SetAttribute(RX_users.AttributeKey.pwd.ToString(), "secret");

            // Attributes appear in the order they were set, values are escaped, and an empty
            // record is written as a start and end tag pair, not self-closed.
            Assert.Equal("<user id=\"9\" notes=\"R&amp;D &lt;lab&gt;\" pwd=\"secret\"></user>", user.ToXml());
            Assert.Equal(user.ToXml(), user.WriteStartElement() + user.WriteEndElement());
            // Reading the written XML back restores the unescaped text.
            Assert.Equal("R&D <lab>", new RX_users(user.ToXml()).GetAttribute("notes"));
        }

        [Fact]
        public void FormatXmlEscapesOnceAndMaskingHidesPasswords()
        {
            Assert.Equal("&quot;a&quot; &amp; &apos;b&apos; &lt;c&gt;", RX_base.FormatXml("\"a\" & 'b' <c>"));
            // An existing entity such as &amp; is kept as it is, not escaped a second time.
            Assert.Equal("a &amp; b", RX_base.FormatXml("a &amp; b"));
            Assert.Null(RX_base.FormatXml(null));

            RX_base record = new RX_base("login");
            record.SetAttribute("name", "jdoe");
            record.SetAttribute("pwd", "p1");
            record.SetAttribute("adminPassword", "p2");
            // Both pwd and adminPassword become six asterisks, while other attributes keep their
            // values.
            Assert.Equal("<login name=\"jdoe\" pwd=\"******\" adminPassword=\"******\"></login>", record.ToXmlForLogging());
        }

        [Fact]
        public void ReadsDatesFromUnixMilliseconds()
        {
            RX_fsobject file = RX_fsobject.fromXml2List(Reply).Single(f => f.P_path == "b.txt");
            // modified 86400000 is one day of milliseconds after the epoch, giving 1970-01-02 UTC.
            // An expire of 0 reads as DateTime.MinValue.
            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc), file.P_modified.ToUniversalTime());
            Assert.Equal(DateTime.MinValue, new RX_users(Reply).P_expire);

            DateTime moment = new DateTime(2026, 12, 13, 10, 30, 0, DateTimeKind.Local);
            file.P_modified = moment;
            // 10:30:00 has no sub-millisecond part, so the local time survives conversion to
            // milliseconds and back.
            Assert.Equal(moment, file.P_modified);
            file.P_modified = DateTime.MinValue;
            // Writing DateTime.MinValue stores "0", the same value that reads back as MinValue.
            Assert.Equal("0", file.GetAttribute("modified"));
        }

        [Fact]
        public void FormatsSizesAtTheUnitBounds()
        {
            Assert.Equal("0 Bytes", RX_base.FormatBytes(0));
            // 1024 still shows as Bytes, so units change only above 1024. 1536 is 1.5 times 1024,
            // giving 1.5 KB. Two GB plus one byte rounds to "2 GB".
            Assert.Equal("1024 Bytes", RX_base.FormatBytes(1024));
            Assert.Equal("1.5 KB", RX_base.FormatBytes(1536));
            Assert.Equal("1.5 KB", RX_fsobject.fromXml2List(Reply).Single(f => f.P_path == "b.txt").P_sizebytesString);
            Assert.Equal("2 GB", RX_base.FormatBytes(2L * 1024 * 1024 * 1024 + 1));
        }

        [Fact]
        public void NamesFlagsAndStatesInPriorityOrder()
        {
            // 10 sets bits 0x08 and 0x02, yet only one name, Offline, is given.
            Assert.Equal("Offline", new RX_fscontent("<fscontent attr=\"10\" />").P_attrString);

            RX_task task = new RX_task();
            task.P_taskstate_id = (int)RSC_taskstate.TS_RUNNING;
            task.P_taskphase_id = (int)RSC_taskphase.TP_PAUSING;
            // A running task in phase TP_PAUSING is named TS_PAUSING. Phase 0 gives the state's
            // own name, and -5, which is not a member, gives TS_UNKNOWN.
            Assert.Equal("TS_PAUSING", task.P_taskstateString);
            task.P_taskphase_id = 0;
            Assert.Equal("TS_RUNNING", task.P_taskstateString);
            task.P_taskstate_id = -5;
            Assert.Equal("TS_UNKNOWN", task.P_taskstateString);

            RX_dataset dataset = new RX_dataset();
            dataset.P_capability = (int)(RSC_agentcapability.BACKUP | RSC_agentcapability.MOUNTIMAGE);
            // BACKUP | MOUNTIMAGE is 0x09 and yields one name, MOUNTIMAGE. A capability of 0
            // yields "NONE", the name of the -1 member, not "None".
            Assert.Equal("MOUNTIMAGE", dataset.P_capabilityString);
            dataset.P_capability = 0;
            Assert.Equal("NONE", dataset.P_capabilityString);

            Func<int, string> status = col => new RX_console_report_dataset(Element("<console_report_dataset col_status=\"" + col + "\" />")).P_col_statusString;
            // Disable | Detached is 5 and gives Detached. 0x10 sets no RSC_dataset_status bit and
            // gives Enabled.
            Assert.Equal("Detached", status((int)(RSC_dataset_status.Disable | RSC_dataset_status.Detached)));
            Assert.Equal("Offline", status((int)RSC_dataset_status.Offline));
            Assert.Equal("Enabled", status(0x10));
        }

        static System.Xml.XPath.XPathNavigator Element(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement.CreateNavigator();
        }

        [Fact]
        public void ClassifiesOperatingSystems()
        {
            Assert.True(RX_base.isWindows("Microsoft Windows 10"));
            Assert.False(RX_base.isWindows("Ubuntu Linux"));
            Assert.True(RX_base.isWindowsServer("Windows 2003"));
            Assert.True(RX_base.isWindowsServer("Windows Storage Server 2019"));
            Assert.False(RX_base.isWindowsServer("Windows 10"));
            // "Win32NT mac" is Windows because the Windows test wins over "mac". FreeBSD counts as
            // Linux, and an unknown string comes back unchanged.
            Assert.Equal("Windows", RX_base.formatOSCategory("Win32NT mac"));
            Assert.Equal("Mac OS", RX_base.formatOSCategory("Darwin 23.0.0"));
            Assert.Equal("Mac OS", RX_base.formatOSCategory("macOS 14"));
            Assert.Equal("Linux", RX_base.formatOSCategory("FreeBSD 13"));
            Assert.Equal("Unix", RX_base.formatOSCategory("AIX Unix"));
            Assert.Equal("x", RX_base.formatOSCategory("x"));
            Assert.Equal("linux", RX_base.formatOSShortCategory("GNU/Linux"));
            Assert.Equal("unix", RX_base.formatOSShortCategory("Solaris nix"));
            Assert.Equal("x86", RX_base.formatOSArch("i386"));
            Assert.Equal("x64", RX_base.formatOSArch("amd64"));
            Assert.Equal("x64", RX_base.formatOSArch("x86_64"));
        }

        [Fact]
        public void EachRecordReadsAndWritesItsOwnElement()
        {
            // Each class must pick its own element name. The dataset usage class must skip
            // console_storage_usage_get, and Single fails if it returns more than one.
            const string alerts = "<reply><cloud><x /></cloud><cloud_dataset_alert alerttype=\"2\" /><cloud_system_alert alerttype=\"3\" />" +
                "<console_storage_usage_get days=\"1\" /><console_dataset_storage_usage_get days=\"7\" /><console_activity id=\"5\" /></reply>";

            Assert.Equal("2", new RX_cloud_dataset_alert(alerts).GetAttribute("alerttype"));
            Assert.Equal("3", new RX_cloud_system_alert(alerts).GetAttribute("alerttype"));
            Assert.Equal("7", RX_console_dataset_storage_usage_get.fromXml2List(alerts).Single().GetAttribute("days"));
            Assert.StartsWith("<console_activity id=\"5\"", RX_console_activity.fromXml2List(alerts).Single().ToXml());
        }

        [Fact]
        public void CollectsEveryNodeSortedAsText()
        {
            // Datasets are collected from any depth, including the one nested in x.
            RXCollection datasets = new RXCollection(
                "<reply><dataset name=\"9\" id=\"a\" /><x><dataset name=\"10\" id=\"b\" /></x><dataset name=\"11\" id=\"c\" /></reply>",
                "dataset", "name");

            // Names sort as text, so "10" and "11" come before "9".
            Assert.Equal(new[] { "10", "11", "9" }, datasets.Select(d => d.GetAttribute("name")));
            Assert.Equal(new[] { "b", "c", "a" }, datasets.Select(d => d.GetAttribute("id")));
            // Every collected record keeps the element name it was read from.
            Assert.All(datasets, d => Assert.Equal("dataset", d.NodeName));
        }
    }
}
