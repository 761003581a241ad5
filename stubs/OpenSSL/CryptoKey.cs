// Stand-in for OpenSSL.Crypto.CryptoKey of the OpenSSL managed wrapper (not served by any
// registry): a certificate's public key.
using OpenSSL.Core;

namespace OpenSSL.Crypto
{
    public class CryptoKey
    {
        /// <summary>
        /// OpenSSL's numbers for the kinds of key.
        /// </summary>
        public enum KeyType
        {
            None = 0,
            RSA = 6,
            DH = 28,
            DSA = 116,
            EC = 408
        }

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

        public KeyType Type
        {
            get
            {
                switch (key.Oid.Value)
                {
                    case "1.2.840.113549.1.1.1": return KeyType.RSA;
                    case "1.2.840.10040.4.1": return KeyType.DSA;
                    case "1.2.840.10046.2.1": return KeyType.DH;
                    case "1.2.840.10045.2.1": return KeyType.EC;
                    default: return KeyType.None;
                }
            }
        }

        /// <summary>
        /// Writes the key to the buffer as a PEM "PUBLIC KEY" block.
        /// </summary>
        public void WritePublicKey(BIO bio)
        {
            bio.Write(SubjectPublicKeyInfo.ToPem(key));
        }
    }
}
