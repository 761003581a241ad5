using System.Linq;
using System.Security.Cryptography;
using NORLAVEX.MobileEnroll;
using WeldeLix.Common;
using WeldeLix.FICAM;
using Xunit;

namespace Devices.Tests
{
    /// <summary>
    /// The FICAM enrollment's card data as the plug-in passes it on: the enrollment written to XML
    /// and read back as a request, and a finger view cut to the minutiae a PIV card matches on.
    /// </summary>
    public class FicamEnrollmentDataTests
    {
        private static byte[] Encrypt(byte[] data, byte[] key)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                aes.Key = key;
                return aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
            }
        }

        // with no PIV fingerprints on the card, the template is the live capture, or a TWIC card's
        // own fingerprints, decrypted with its key and taken out of their CBEFF wrapper
        [Fact]
        public void FingerTemplateComesFromTheCaptureOrTheTwicCardWithoutPivFingers()
        {
            byte[] capture = { 1, 2, 3 };
            var piv = new CardEnrollment { cardType = 1, fingerprintCapture1 = capture };
            Assert.Equal(capture, new EnrollmentRequest(piv.writeToString()).getFingerTemplate());

            byte[] template = Enumerable.Range(1, 24).Select(i => (byte)i).ToArray();
            byte[] cbeff = new byte[88 + template.Length];
            cbeff[0] = 3;
            cbeff[5] = (byte)template.Length;
            template.CopyTo(cbeff, 88);
            byte[] key = Enumerable.Range(100, 16).Select(i => (byte)i).ToArray();
            var twic = new CardEnrollment { cardType = 2, tpk = key, fingerprintTWICData = Encrypt(cbeff, key) };
            Assert.Equal(template, new EnrollmentRequest(twic.writeToString()).getFingerTemplate());
        }

        [Fact]
        public void CardHolderTextOutsideAsciiIsKeptThroughTheEnrollmentXml()
        {
            var enrollment = new CardEnrollment { cardName = "MÜLLER,JÖRG", organization = "Département d'État" };

            EnrollmentRequest request = new EnrollmentRequest(enrollment.writeToString());

            Assert.Equal("MÜLLER,JÖRG", request.Card.cardName);
            Assert.Equal("Département d'État", request.Card.organization);
        }

        // a view of three minutiae cut to two states the cut record's length in its header
        [Fact]
        public void FingerViewCutToFewerMinutiaeStatesItsOwnLength()
        {
            var template = new byte[26].ToList();
            template[24] = 1;
            template.AddRange(new byte[] { 2, 0x10, 80, 3 });
            template.AddRange(Enumerable.Repeat((byte)0xAA, 3 * 6));
            template.AddRange(new byte[] { 0, 0 });

            byte[] cut = new ANSI378(template.ToArray()).GetView(0, 2);

            Assert.Equal(26 + 4 + 2 * 6 + 2, cut.Length);
            Assert.Equal(2, cut[29]);
            Assert.Equal(cut.Length, cut[8] << 8 | cut[9]);
        }
    }
}
