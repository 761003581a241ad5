using System.Collections.Generic;
using BiometricLib;
using Xunit;

namespace Devices.Tests
{
    /// <summary>
    /// The fingerprint card drivers (012): a request the reader cannot serve is refused before the
    /// device is called, and the code it leaves is turned into the library's message.
    /// </summary>
    public class BiometricTests
    {
        [Fact]
        public void BadRequestsAreRefusedBeforeTheReaderAndNamedByLastError()
        {
            Bioscrypt bioscrypt = new Bioscrypt(null);

            Assert.Equal("", bioscrypt.GetName(-1, 0));
            Assert.Equal("INVALID CARD NUMBER", bioscrypt.GetLastError());
            Assert.Null(bioscrypt.GetImage(0, 10));
            Assert.Equal("INVALID FINGER INDEX", bioscrypt.GetLastError());
            // Valid numbers on a reader whose link was never opened.
            Assert.Equal("", bioscrypt.GetName(0, 9));
            Assert.Equal("DEVICE NOT INITIALIZED", bioscrypt.GetLastError());

            // The other reader checks the site password first, before its own initialisation.
            Biocentric biocentric = new Biocentric(null);
            Assert.Equal(RetStatus.Failure, biocentric.Capture(0, false));
            Assert.Equal("INVALID SITE CODE", biocentric.GetLastError());
        }

        [Fact]
        public void EachReportedCodeHasItsOwnTextAndAnUnlistedCodeTheDefault()
        {
            BioErrors errors = new BioErrors();
            string fallback = errors.Error2String(-29);
            Assert.Equal("Default", fallback);
            Assert.Equal("ESI CARDNOTPRESENT", errors.Error2String(-754));

            // Codes that the reader documents as one meaning share a text; every other listed code
            // names its own, so a case pointing at another code's text shows as a repeat.
            HashSet<int> shared = new HashSet<int> { -35, -601, -753 };
            Dictionary<string, int> seen = new Dictionary<string, int>();
            for (int code = -800; code <= 20; code++)
            {
                string text = errors.Error2String(code);
                Assert.NotNull(text);
                if (text == fallback || shared.Contains(code))
                    continue;
                Assert.False(seen.ContainsKey(text), "code " + code + " repeats the text of code " + (seen.ContainsKey(text) ? seen[text] : 0));
                seen.Add(text, code);
            }
            Assert.Equal(errors.Error2String(-34), errors.Error2String(-35));
            Assert.Equal(errors.Error2String(-501), errors.Error2String(-601));
            Assert.Equal(errors.Error2String(-752), errors.Error2String(-753));
            // 12 is the reader's own text, kept by the driver; the table has none for it.
            Assert.Equal(fallback, errors.Error2String(12));
        }
    }
}
