/*
 * Runs -hypervprobe against WMI instances read from XML files under WMI_STUB_DIR. A namespace
 * counts as present only when its folder holds a class file. The first test therefore gives the
 * agent a v2 namespace only, and the second gives it none.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace Tests
{
    /// <summary>
    /// -hypervprobe against the WMI stand-in, reading instances from $WMI_STUB_DIR.
    /// </summary>
    public class HyperVTests
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        [Fact]
        public void FallsBackToV2AndListsTheVirtualMachines()
        {
            // root/virtualization holds only the v2 folder, so the plain virtualization namespace
            // counts as missing and the agent must fall back to v2.
            string v2 = Path.Combine(folder, "root", "virtualization", "v2");
            Directory.CreateDirectory(v2);
            File.WriteAllText(Path.Combine(v2, "Msvm_ComputerSystem.xml"),
                "<instances>" +
                "<Msvm_ComputerSystem ElementName=\"HOST01\" Description=\"Microsoft Hosting Computer System\" />" +
                "<Msvm_ComputerSystem ElementName=\"web01\" Description=\"Microsoft Virtual Machine\" />" +
                "<Msvm_ComputerSystem ElementName=\"db01\" Description=\"Microsoft Virtual Machine\" />" +
                "</instances>");

            XmlElement ack = Agent.Run(new Dictionary<string, string> { { "WMI_STUB_DIR", folder } }, "-hypervprobe");

            Assert.Equal("0", ack.GetAttribute("errorcode"));
            // HOST01, described as the hosting computer system, is left out; the virtual machines
            // keep file order.
            Assert.Equal(new[] { "web01", "db01" }, ack.SelectNodes("hypervcontent").Cast<XmlElement>().Select(e => e.GetAttribute("server")));
        }

        [Fact]
        public void FailsWhenNeitherNamespaceExists()
        {
            Directory.CreateDirectory(folder);

            XmlElement ack = Agent.Run(new Dictionary<string, string> { { "WMI_STUB_DIR", folder } }, "-hypervprobe");

            // The namespace error ends with a space, so the message is trimmed before comparing.
            Assert.Equal("3058", ack.GetAttribute("errorcode"));
            Assert.Equal("Invalid namespace", ack.GetAttribute("message").Trim());
        }
    }
}
