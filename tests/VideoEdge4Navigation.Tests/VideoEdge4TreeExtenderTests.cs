using System;
using CalmeLio.Client.VideoEdge4.Navigation;
using CalmeLio.Common.VideoEdge4.Objects;
using LanneDex.CrossFire.Common.VideoObjects;
using Xunit;

namespace VideoEdge4Navigation.Tests
{
    public class VideoEdge4TreeExtenderTests
    {
        // the hardware tree: video folders at the root, the NVRs in a folder, their cameras under each,
        // the two class folders labelled from the part's resources
        [Fact]
        public void TreeNestsServersInFoldersAndCamerasInServers()
        {
            var extender = new VideoEdge4TreeExtender();

            Assert.Equal(new[] { typeof(VideoFolder) }, extender.SupportedTypesForNode(null));
            Assert.Equal(new[] { typeof(VideoEdge4VideoServer) }, extender.SupportedTypesForCreation(typeof(VideoFolder)));
            Assert.Equal(new[] { typeof(VideoEdge4VideoCamera) }, extender.SupportedTypesForNode(typeof(VideoEdge4VideoServer)));
            Assert.Null(extender.SupportedTypesForNode(typeof(VideoEdge4VideoCamera)));

            Assert.Equal("VideoEdge4 Video Servers", extender.DisplayTextForClassFolder(typeof(VideoEdge4VideoServer)));
            Assert.Equal("VideoEdge4 Video Cameras", extender.DisplayTextForClassFolder(typeof(VideoEdge4VideoCamera)));
            Assert.Equal(string.Empty, extender.DisplayTextForClassFolder(typeof(VideoFolder)));
        }
    }
}
