// Stand-in for OpenSSL.X509.X509Name of the OpenSSL managed wrapper (not served by any registry):
// a certificate's distinguished name.
using System;
using System.Security.Cryptography.X509Certificates;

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
                string[] parts = name.Decode(X500DistinguishedNameFlags.Reversed | X500DistinguishedNameFlags.UseNewLines | X500DistinguishedNameFlags.DoNotUseQuotes)
                    .Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                return parts.Length == 0 ? "" : "/" + string.Join("/", parts);
            }
        }
    }
}
