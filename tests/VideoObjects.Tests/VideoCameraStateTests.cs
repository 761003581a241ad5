using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using Xunit;

namespace VideoObjects.Tests
{
    /// <summary>
    /// The monitoring station draws a camera from its MonitorState: any alarm flag or alarm value wins
    /// over recording, recording over video loss, and a quiet camera is Normal.
    /// </summary>
    public class VideoCameraStateTests
    {
        [Fact]
        public void AlarmWinsOverRecordingWhichWinsOverVideoLoss()
        {
            VideoCamera camera = new VideoCamera();
            Assert.Equal(VideoCameraMonitorState.Normal, camera.MonitorState);

            camera.Videoloss = true;
            Assert.Equal(VideoCameraMonitorState.Commloss, camera.MonitorState);

            camera.Recording = true;
            Assert.Equal(VideoCameraMonitorState.Recording, camera.MonitorState);

            camera.Motion = true;
            Assert.Equal(VideoCameraMonitorState.Alarm, camera.MonitorState);

            camera.Motion = false;
            camera.VideoCameraAlarm = VideoCameraAlarm.Analytics;
            Assert.Equal(VideoCameraMonitorState.Alarm, camera.MonitorState);

            camera.VideoCameraAlarm = VideoCameraAlarm.Normal;
            Assert.Equal(VideoCameraMonitorState.Recording, camera.MonitorState);
        }

        [Fact]
        public void OnlyIPv4AndColonFormsAreAddresses()
        {
            Assert.True(Validation.VerifyIPAddress("10.0.0.254"));
            Assert.True(Validation.VerifyIPAddress("fe80::1"));
            Assert.False(Validation.VerifyIPAddress("10.0.0.256"));
            Assert.False(Validation.VerifyIPAddress("recorder.local"));
            // a leading colon is refused before parsing
            Assert.False(Validation.VerifyIPAddress("::1"));
        }
    }
}
