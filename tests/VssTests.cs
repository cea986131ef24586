/*
 * Drives the agent's -vss and -vsssnapshot commands and checks the error codes and attributes of
 * the XML it answers with. The -vss tests pass an environment whose directory name is new for each
 * test instance. The snapshot test starts a long-running process, reads its first output line,
 * releases it by writing a marker file and then waits for it to exit.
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
    /// -vss through the vssadmin stand-in on PATH, its shadow copies kept in a folder of the test.
    /// </summary>
    public class VssTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own fresh GUID-named
        /// directory.
        /// </summary>
        readonly Dictionary<string, string> env = new Dictionary<string, string>
        {
            { "VSSADMIN_STUB_DIR", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) }
        };

        [Fact]
        public void ProbeFindsCreateShadow()
        {
            Assert.Equal("1000", Agent.Run(env, "-vss", "-probe").GetAttribute("errorcode"));
        }

        [Fact]
        public void CreatesAndDeletesAShadowCopy()
        {
            XmlElement created = Agent.Run(env, "-vss", "-create", "C:");

            Assert.Equal("0", created.GetAttribute("errorcode"));
            Assert.Equal("C:", created.GetAttribute("original_volume"));
            Assert.Matches(@"^\{[0-9a-f-]{36}\}$", created.GetAttribute("shadowcopy_id"));
            Assert.StartsWith(@"\\?\GLOBALROOT\Device\HarddiskVolumeShadowCopy", created.GetAttribute("shadowcopy_volume"));

            // Deletion reuses the id that create returned, so it depends on the create step before
            // it.
            XmlElement deleted = Agent.Run(env, "-vss", "-delete", created.GetAttribute("shadowcopy_id"));
            Assert.Equal("0", deleted.GetAttribute("errorcode"));
        }

        [Fact]
        public void DeleteOfAnUnknownCopyReportsVssadminsError()
        {
            // A new random GUID was never created under this test's fresh directory, so the copy
            // is unknown.
            XmlElement deleted = Agent.Run(env, "-vss", "-delete", Guid.NewGuid().ToString());

            Assert.Equal("1004", deleted.GetAttribute("errorcode"));
            Assert.StartsWith("Error:", deleted.GetAttribute("message"));
        }

        [Fact]
        public void CreateOfNoDriveReports1003()
        {
            XmlElement created = Agent.Run(env, "-vss", "-create", "nodrive");

            Assert.Equal("1003", created.GetAttribute("errorcode"));
            // GetAttribute yields an empty string for both a missing and an empty attribute, so
            // either case passes.
            Assert.Equal("", created.GetAttribute("shadowcopy_id"));
        }
    }

    /// <summary>
    /// -vsssnapshot through the AlphaVSS stand-in; it sleeps 15 s before it snapshots.
    /// </summary>
    public class VssSnapshotTests
    {
        [Fact]
        public void KeepsTheSnapshotUntilTheMarkerAppears()
        {
            string workspace = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(workspace, "task"));
            // The marker name joins the job id and the volume without its colon: job7 and C: give
            // job7.C.done.
            string marker = Path.Combine(workspace, "task", "job7.C.done");

            using (Process p = Agent.Start(null, "-vsssnapshot", "job7", "C:", workspace))
            {
                XmlElement snapshot = Agent.Parse(p.StandardOutput.ReadLine());
                Assert.Equal("0", snapshot.GetAttribute("errorcode"));
                Assert.True(Guid.TryParse(snapshot.GetAttribute("shadowcopyset_id"), out _));
                Assert.True(Guid.TryParse(snapshot.GetAttribute("shadowcopy_id"), out _));
                Assert.StartsWith(@"\\?\GLOBALROOT\Device\HarddiskVolumeShadowCopy", snapshot.GetAttribute("shadowcopy_volume"));
                // The first line must arrive while the process is still running.
                Assert.False(p.HasExited);

                File.WriteAllText(marker, "");
                Assert.True(p.WaitForExit(60000));
                Assert.Equal(0, p.ExitCode);
                // After exit, only whitespace and an optional leading byte-order mark may follow
                // the first line.
                Assert.Equal("", p.StandardOutput.ReadToEnd().Trim().TrimStart('\uFEFF'));
            }
            // The marker must be gone after exit, so the snapshot process is expected to delete
            // it.
            Assert.False(File.Exists(marker));
        }
    }

    public class VssSnapshotFailureTests
    {
        [Fact]
        public void AVolumeThatIsNoDriveIsRefused()
        {
            XmlElement snapshot = Agent.Run(null, "-vsssnapshot", "job8", "nodrive", Path.GetTempPath());

            Assert.Equal("1002", snapshot.GetAttribute("errorcode"));
            Assert.Contains("nodrive", snapshot.GetAttribute("message"));
        }
    }
}
