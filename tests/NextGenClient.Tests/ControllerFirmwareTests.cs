using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace NextGenClient.Tests
{
    /// <summary>
    /// What an iSTAR controller reports about ECC support from the firmware version it reports:
    /// versions are ranked part by part, so a two-digit major version counts as newer than 6.0.0.
    /// </summary>
    public class ControllerFirmwareTests
    {
        private static string SupportsEcc(string firmware)
        {
            iStarController controller = new iStarController();
            controller.FirmwareVersionStatus = firmware;
            return controller.SupportsEcc;
        }

        [Fact]
        public void FirmwareTenIsNewerThanSixForEcc()
        {
            Assert.Equal("Yes", SupportsEcc("10.1.0"));
            Assert.Equal("No", SupportsEcc("5.9.4"));
        }
    }
}
