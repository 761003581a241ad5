// Stand-in for OpenSSL.Crypto.CryptoKey of the OpenSSL managed wrapper (not served by any
// registry): a certificate's public key.
namespace OpenSSL.Crypto
{
    public class CryptoKey
    {
        private readonly System.Security.Cryptography.X509Certificates.PublicKey key;

        internal CryptoKey(System.Security.Cryptography.X509Certificates.PublicKey key)
        {
            this.key = key;
        }

        public RSA GetRSA()
        {
            System.Security.Cryptography.RSA rsa = (System.Security.Cryptography.RSA)key.Key;
            return new RSA(rsa.ExportParameters(false));
        }
    }
}
