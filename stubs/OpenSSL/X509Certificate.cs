// Stand-in for OpenSSL.X509.X509Certificate of the OpenSSL managed wrapper (not served by any
// registry): reads a DER certificate through the framework's X509Certificate2.
using OpenSSL.Core;
using OpenSSL.Crypto;

namespace OpenSSL.X509
{
    public class X509Certificate
    {
        private readonly System.Security.Cryptography.X509Certificates.X509Certificate2 cert;

        private X509Certificate(byte[] der)
        {
            cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(der);
        }

        public static X509Certificate FromDER(BIO bio)
        {
            return new X509Certificate(bio.Data);
        }

        public CryptoKey PublicKey
        {
            get { return new CryptoKey(cert.PublicKey); }
        }

        public X509Name Issuer
        {
            get { return new X509Name(cert.IssuerName); }
        }
    }
}
