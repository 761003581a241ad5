/*
 * Adds a server's TLS certificate to the current user's trusted root store unless a still-valid
 * certificate for that host is already there. ImportCertificate scans the store, matching the host
 * name against the formatted subject alternative name of each certificate. An unexpired match ends
 * the call, and an expired match is removed. Otherwise it makes an HTTPS request that accepts any
 * certificate and stores the one the server presented. Any exception ends the call without
 * reporting it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;


namespace CalmeLio.Client.VideoEdge4.ClientComponent
{
    public class NVRCertificateControl
    {
        /// <summary>
        /// OID of the X.509 subject alternative name extension; only this extension's text is
        /// matched against the host name.
        /// </summary>
        private const string X509_SUBJECT_ALTERNATIVE_NAME_IDENTIFIER = "2.5.29.17";

        public NVRCertificateControl() { }
        public static void ImportCertificate(string fqdnName, int port)
        {
            string x509Name = string.Empty;
            try
            {
                X509Store store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadWrite);

                foreach (var x509 in store.Certificates)
                {
                    // Reset for each certificate so a name read from the previous certificate
                    // cannot match this one.
                    x509Name = string.Empty;

                    foreach (X509Extension ext in x509.Extensions)
                    {
                        var extension = new AsnEncodedData(ext.Oid, ext.RawData);
                        if (extension.Oid.Value.Equals(X509_SUBJECT_ALTERNATIVE_NAME_IDENTIFIER))
                        x509Name = extension.Format(true);                        
                    }

                    x509Name = x509Name.ToLower();
                    // Multi-line formatting puts each name on its own line, so for fqdn
                    // "NVR.local" a line such as "dns name=nvr.local" matches; both sides are
                    // lowercased, so case does not matter.
                    if ((x509Name != string.Empty) && x509Name.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Any(l => l.Trim().EndsWith("=" + fqdnName.ToLower())))
                    {
                        // The expiration string is parsed with the current culture and compared
                        // with local time.
                        if (Convert.ToDateTime(x509.GetExpirationDateString()) > DateTime.Now)
                        {
                            store.Close();
                            store = null;
                            return;
                        }
                        else
                        {
                            store.Remove(x509);
                        }
                    }
                }

                X509Certificate2 webCert = null;
                Uri uri = new Uri("https://" + fqdnName + ":" + port);
                ServicePointManager.FindServicePoint(uri);            
                HttpWebRequest request = WebRequest.Create(uri) as HttpWebRequest;            

                // Returning true lets the handshake finish even for self-signed certificates, so
                // the server's certificate can be read.
                request.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateCertificateBypass);
                using (var poke = request.GetResponse()) { }
                {
                    try
                    {
                        // The service point keeps the certificate from the connection just made to
                        // this endpoint.
                        if (request.ServicePoint.Certificate != null)
                        {
                            webCert = new X509Certificate2(request.ServicePoint.Certificate);
                            new X509Certificate2(webCert);
                            store.Add(webCert);
                            store.Close();
                            store = null;
                        }

                    }
                    catch (Exception e)
                    {                        
                        store.Close();
                        store = null;
                    }
                }
                return;
            }
            catch
            {                
                return ;
            }
        }

        /// <summary>
        /// Accepts every certificate, whatever the chain or policy errors.
        /// </summary>
        public static bool ValidateCertificateBypass(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors errors)
        {
            return true;
        }
    }
}
