using IniFileLib;
using SmartCardLib;
using Xunit;

namespace BadgingDevices.Tests
{
    public class PcscErrorTextTests
    {
        // A card status returned by the printer's PC/SC reader is still turned into its message
        // once the encoder has been closed, as a caller does when it reports a failed encode.
        [Fact]
        public void ReaderStatusTextAfterTheEncoderIsClosed()
        {
            var encoder = new FargoIClassPCSCDevice(SmartCardInfo.DeviceTypes.Printer);
            Assert.Equal(0, encoder.OpenDevice("", "", ""));
            encoder.CloseDevice(false, false);

            Assert.Equal(encoder.Resources.GetString("FailAuthenticationError.Text"), encoder.GetErrorString(PCSC.PCSC_ERROR_AUTHENTICATION));
        }
    }
}
