/*
 * Checks that both -listdrive and -listalldrive return an ack with error code 0 whose fspath
 * children include the root as a directory.
 */
using System.Xml;
using Xunit;

namespace Tests
{
    public class ListDriveTests
    {
        [Theory]
        [InlineData("-listdrive")]
        [InlineData("-listalldrive")]
        public void ListsTheRootDrive(string command)
        {
            XmlElement ack = Agent.Run(null, command);

            Assert.Equal("ack", ack.Name);
            Assert.Equal("0", ack.GetAttribute("errorcode"));
            // The XPath picks the child fspath whose path attribute is a single slash.
            XmlElement root = (XmlElement)ack.SelectSingleNode("fspath[@path='/']");
            Assert.NotNull(root);
            Assert.Equal("/", root.GetAttribute("name"));
            Assert.Equal("Directory", root.GetAttribute("attr"));
        }
    }
}
