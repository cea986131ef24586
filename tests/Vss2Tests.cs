/*
 * Checks that -vss2 and -vss2003 copy a file into a per-job staging folder, both through one
 * helper that builds a fresh temp tree, runs the agent once and checks the reported path and the
 * copied content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Xunit;

namespace Tests
{
    /// <summary>
    /// -vss2 and -vss2003 through the vsswrt.exe and vssreq.exe stand-ins copied into an install
    /// folder's win\. Each run waits 15 s for its writer.
    /// </summary>
    public class Vss2Tests
    {
        public static void CopiesTheFileThroughTheWriter(string command)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(folder, "install", "win"));
            // The executables go under install\win, while the install folder itself is what the
            // command line receives.
            foreach (string stub in new[] { "vsswrt.exe", "vssreq.exe" })
                File.Copy(Path.Combine(Agent.Root, "stubs", "win", stub), Path.Combine(folder, "install", "win", stub));
            Directory.CreateDirectory(Path.Combine(folder, "data"));
            File.WriteAllText(Path.Combine(folder, "data", "file.txt"), "payload");
            string staging = Path.Combine(folder, "staging");
            Dictionary<string, string> env = new Dictionary<string, string> { { "VSS_STUB_DIR", Path.Combine(folder, "state") } };

            XmlElement answer = Agent.Run(env, command, "-create", Path.Combine(folder, "data") + "\\file.txt", Path.Combine(folder, "install"), "job3", staging);

            Assert.Equal("0", answer.GetAttribute("errorcode"));
            // The expected volume folder ends in the first character of the temp path: a folder
            // C:\Temp\<guid> gives staging\job3\VOLUMEC.
            Assert.Equal(staging + "\\job3\\VOLUME" + folder[0], answer.GetAttribute("shadowcopy_volume"));
            Assert.Equal("payload", File.ReadAllText(Path.Combine(staging, "job3", "VOLUME" + folder[0], "file.txt")));
        }

        [Fact]
        public void Vss2()
        {
            CopiesTheFileThroughTheWriter("-vss2");
        }
    }

    /// <summary>
    /// As its own class, xUnit by default puts this in a separate test collection from Vss2Tests,
    /// so the two runs can proceed in parallel.
    /// </summary>
    public class Vss2003Tests
    {
        [Fact]
        public void Vss2003()
        {
            Vss2Tests.CopiesTheFileThroughTheWriter("-vss2003");
        }
    }
}
