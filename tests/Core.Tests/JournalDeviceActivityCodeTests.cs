using LanneDex.CrossFire.Common.Shared;
using Xunit;

namespace Core.Tests
{
    /// <summary>
    /// A device activity is journaled under its code's name, and a stored code reads back as the
    /// activity that wrote it.
    /// </summary>
    public class JournalDeviceActivityCodeTests
    {
        [Fact]
        public void StoredPipeTimeoutCode_ReadsAsThePipeTimeout()
        {
            // the video server codes count up one per member: status retry is 0x54, pipe timeout 0x55
            Assert.Equal("NetVideoServerPipeTimeout", ((JournalLogDeviceActivityCode)0x550000).ToString());
        }

        [Fact]
        public void CameraWithoutServer_IsJournaledUnderItsOwnName()
        {
            Assert.Equal("VideoCameraWithoutServer", JournalLogDeviceActivityCode.VideoCameraWithoutServer.ToString());
            Assert.Equal("VideoCameraInitial", JournalLogDeviceActivityCode.VideoCameraInitial.ToString());
        }
    }
}
