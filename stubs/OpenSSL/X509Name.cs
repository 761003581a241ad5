// Stand-in for OpenSSL.X509.X509Name of the OpenSSL managed wrapper (not served by any registry):
// a certificate's distinguished name.
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using OpenSSL.Crypto;

namespace OpenSSL.X509
{
    public class X509Name
    {
        private readonly X500DistinguishedName name;

        internal X509Name(X500DistinguishedName name)
        {
            this.name = name;
        }

        /// <summary>
        /// The name on one line in the certificate's order, each part after a slash, as
        /// "/C=US/O=Agency/CN=Issuing CA".
        /// </summary>
        public string OneLine
        {
            get
            {
                BinaryReader rdns = new BinaryReader(new MemoryStream(SubjectPublicKeyInfo.Read(new BinaryReader(new MemoryStream(name.RawData)), 0x30)));
                StringBuilder line = new StringBuilder();
                while (rdns.BaseStream.Position < rdns.BaseStream.Length)
                {
                    byte[] rdn = SubjectPublicKeyInfo.Tlv(0x31, SubjectPublicKeyInfo.Read(rdns, 0x31));
                    line.Append('/').Append(new X500DistinguishedName(SubjectPublicKeyInfo.Tlv(0x30, rdn)).Decode(X500DistinguishedNameFlags.DoNotUseQuotes));
                }
                return line.ToString();
            }
        }
    }
}
