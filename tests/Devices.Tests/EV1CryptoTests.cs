using IniFileLib;
using Xunit;

namespace Devices.Tests
{
    /// <summary>
    /// The DESFire EV1 card's message code (050's EV1Crypto, through BouncyCastle's AES), checked
    /// against the published AES-CMAC example values.
    /// </summary>
    public class EV1CryptoTests
    {
        private static byte[] Hex(string hex)
        {
            return EV1Crypto.StringToByteArray(hex);
        }

        [Fact]
        public void CmacOfAWholeAndAPartBlockMatchesTheStandard()
        {
            EV1Crypto crypto = new EV1Crypto();
            byte[] key = Hex("2b7e151628aed2a6abf7158809cf4f3c");
            byte[] message = Hex("6bc1bee22e409f96e93d7e117393172aae2d8a571e03ac9c9eb76fac45af8e5130c81c46a35ce411");

            Assert.Equal(Hex("070a16b46b4d4144f79bdd9dd04a287c"), crypto.CalculateCMAC(key, new byte[16], message, 0, 16));
            Assert.Equal(Hex("dfa66747de9ae63030ca32611497c827"), crypto.CalculateCMAC(key, new byte[16], message, 0, 40));
        }
    }
}
