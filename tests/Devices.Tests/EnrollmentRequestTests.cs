/*
 * Writes a CardEnrollment to an XML string and parses it back with EnrollmentRequest. The request
 * exposes the username and, from the DER-encoded card authentication certificate, its issuer, key
 * type and PEM public key. A static helper splits a card holder's name into first, middle and
 * last.
 */
using NORLAVEX.MobileEnroll;
using WeldeLix.FICAM;
using Xunit;

namespace Devices.Tests
{
    /// <summary>
    /// The FICAM enrollment plug-in's request: the server's card enrollment read back with its card
    /// authentication certificate, and the card holder's name split for the personnel record.
    /// </summary>
    public class EnrollmentRequestTests
    {
        // A self-signed RSA 1024 certificate, issuer /C=US/O=Test Agency/CN=Test CA, made with the openssl tool,
        // which also gave the public key below.
        private const string CertificateDer = "MIICRjCCAa+gAwIBAgIUB5ayu+P6KoF4o6/WDt3PouGS0fEwDQYJKoZIhvcNAQELBQAwNTELMAkGA1UEBhMCVVMxFDASBgNVBAoMC1Rlc3QgQWdlbmN5MRAwDgYDVQQDDAdUZXN0IENBMB4XDTI2MTIxMzE0MTgyN1oXDTM2MTIxMDE0MTgyN1owNTELMAkGA1UEBhMCVVMxFDASBgNVBAoMC1Rlc3QgQWdlbmN5MRAwDgYDVQQDDAdUZXN0IENBMIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQDATPTpQXfYERkqq9fkrpEbdNcU7Z+dxWEEgM8doZoOD5SFjBPo06ydIHP+FquybVvBHVQnYc6qZQKZ0IvWQBgw5xz1+zulK8IX9j378I8w4hAvkDo66TWzx7u5pw6ws89L+tB8a7jZCNovpAhr4tSbQ/NGfYDEyt6Se7bg+snDNwIDAQABo1MwUTAdBgNVHQ4EFgQUWbpcixlmBtZsCTIC2WLlMWbKPVUwHwYDVR0jBBgwFoAUWbpcixlmBtZsCTIC2WLlMWbKPVUwDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0BAQsFAAOBgQCr8jPZf3juPSGlBIbE1fTGvFyV6TEPsbRhEK8StHirx06rL55+XFYHU2V13NZIr7nKYVj4ykagM0FKgKNR8TXXXTXeQdfdRyKavJpssBm3U7jSvbFXnJW7ZMGeRc2/CCnnG6J6+W0EPD9+P/6mqA5tdFlaR4Q3eGnytjZAhPnVKg==";

        /// <summary>
        /// getCAKKey must match this text exactly, so every line ends in a newline, including the
        /// END line.
        /// </summary>
        private const string PublicKeyPem = "-----BEGIN PUBLIC KEY-----\n" +
            "MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQDATPTpQXfYERkqq9fkrpEbdNcU\n" +
            "7Z+dxWEEgM8doZoOD5SFjBPo06ydIHP+FquybVvBHVQnYc6qZQKZ0IvWQBgw5xz1\n" +
            "+zulK8IX9j378I8w4hAvkDo66TWzx7u5pw6ws89L+tB8a7jZCNovpAhr4tSbQ/NG\n" +
            "fYDEyt6Se7bg+snDNwIDAQAB\n" +
            "-----END PUBLIC KEY-----\n";

        [Fact]
        public void EnrollmentXmlGivesTheCardAuthenticationKeyAndItsIssuer()
        {
            CardEnrollment enrollment = new CardEnrollment();
            enrollment.username = "operator";
            // The certificate is stored as raw DER bytes, not as the base64 text.
            enrollment.CAKCertificate = System.Convert.FromBase64String(CertificateDer);

            EnrollmentRequest request = new EnrollmentRequest(enrollment.writeToString());

            Assert.Equal("operator", request.Username);
            Assert.Equal("/C=US/O=Test Agency/CN=Test CA", request.getCAKIssuer());
            Assert.Equal(6, request.getCAKKeyType());
            Assert.Equal(PublicKeyPem, request.getCAKKey());
            // No PAK certificate was set, so the request gives null rather than an empty key.
            Assert.Null(request.getPAKKey());
        }

        [Fact]
        public void CardHolderNameIsSplitIntoFirstMiddleAndLast()
        {
            string[] names;
            // With a comma, the text before it is the last name, and the rest splits on the space:
            // "DOE,JOHN Q" gives JOHN, Q and DOE.
            Assert.True(EnrollmentRequest.getCardHolderNameParts("DOE,JOHN Q", out names));
            Assert.Equal(new[] { "JOHN", "Q", "DOE" }, names);

            // Without a comma, the first two words become the first and middle names, and
            // everything after them stays together as the last name, so "Adams Jr" is one part.
            Assert.True(EnrollmentRequest.getCardHolderNameParts("John Quincy Adams Jr", out names));
            Assert.Equal(new[] { "John", "Quincy", "Adams Jr" }, names);

            // Empty input returns false, yet names still comes back as a three-element array, so
            // it can be indexed without a null check.
            Assert.False(EnrollmentRequest.getCardHolderNameParts("", out names));
            Assert.Equal(3, names.Length);
        }
    }
}
