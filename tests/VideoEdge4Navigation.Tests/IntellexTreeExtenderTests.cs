/*
 * Checks the Intellex tree extender's nesting rules and the labels it gives its class folders for
 * video servers and cameras.
 */
using CalmeLio.Client.Intellex.Navigation;
using LanneDex.CrossFire.Common.VideoObjects;
using Xunit;
using VideoCamera = LanneDex.NextGen.Common.SecurityObjects.VideoCamera;
using VideoServer = LanneDex.NextGen.Common.SecurityObjects.VideoServer;

namespace VideoEdge4Navigation.Tests
{
    public class IntellexTreeExtenderTests
    {
        // the Intellex DVRs in the hardware tree: folders at the root, servers in a folder, cameras under a server
        [Fact]
        public void TreeNestsServersInFoldersAndCamerasInServers()
        {
            var extender = new IntellexTreeExtender();

            Assert.Equal(new[] { typeof(VideoFolder) }, extender.SupportedTypesForNode(null, null));
            // Only servers can be created inside a video folder.
            Assert.Equal(new[] { typeof(VideoServer) }, extender.SupportedTypesForCreation(typeof(VideoFolder)));
            Assert.Equal(new[] { typeof(VideoCamera) }, extender.SupportedTypesForNode(typeof(VideoServer)));
            // Cameras are leaves: the answer is null, not an empty array.
            Assert.Null(extender.SupportedTypesForNode(typeof(VideoCamera)));

            // The labels are checked for servers and cameras only, the two types that get their
            // own class folder in this tree.
            Assert.Equal("Intellex Video Servers", extender.DisplayTextForClassFolder(typeof(VideoServer)));
            Assert.Equal("Intellex Video Cameras", extender.DisplayTextForClassFolder(typeof(VideoCamera)));
        }
    }
}
