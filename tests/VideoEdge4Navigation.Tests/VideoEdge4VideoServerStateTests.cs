using CalmeLio.Common.VideoEdge4.Objects;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using Xunit;

namespace VideoEdge4Navigation.Tests
{
    public class VideoEdge4VideoServerStateTests
    {
        // an enabled NVR that stopped answering, its alarm saying so, is drawn Offline
        [Fact]
        public void UnreachableServerWithAnOfflineAlarmIsOffline()
        {
            var server = new VideoEdge4VideoServer();
            server.Enabled = true;
            server.Online = false;
            server.VideoServerAlarm = VideoServerAlarm.Offline;

            Assert.Equal(VideoEdge4VideoServerMonitorState.Offline, server.VE4ServerMonitorState);
        }
    }
}
