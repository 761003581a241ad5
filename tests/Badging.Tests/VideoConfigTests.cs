using CCUREIDConfig;
using Xunit;

namespace Badging.Tests
{
    /// <summary>
    /// 017 CCUREIDConfig: the check that every camera and board setting typed into the video set-up
    /// form's text boxes passes before it is sent to the device (the form itself is not made here:
    /// its constructor reads the badging paths from the Windows system folder).
    /// </summary>
    public class VideoConfigTests
    {
        [Fact]
        public void ATypedSettingIsTakenOnlyAsAWholeNumberWithinTheSettingsRange()
        {
            var routines = new MiscRoutines();
            short value = 5;

            Assert.True(routines.CheckValidNum("12", ref value, -7, 20));
            Assert.Equal(12, value);
            Assert.True(routines.CheckValidNum("-7", ref value, -7, 20));
            Assert.True(routines.CheckValidNum("20", ref value, -7, 20));
            Assert.Equal(20, value);

            foreach (string typed in new[] { "21", "-8", "3.5", "abc", "", "70000" })
            {
                Assert.False(routines.CheckValidNum(typed, ref value, -7, 20));
                Assert.Equal(20, value);
            }
        }
    }
}
