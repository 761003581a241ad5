using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace CyberSecurity.CommonUtilities
{
    public static class CertificateValidation
    {
        // The method to activate the Custom Certificate validation
        // We need to add the Callback event to ServerCertificateValidationCallback
        public static void ActivateCustomValidation()
        {
            // The handler applies process-wide to every request that uses ServicePointManager.
            // Each call adds another copy of the delegate.
            ServicePointManager.ServerCertificateValidationCallback += CertVerification;
        }

        // The method to deactivate the Custom Certificate validation
        // We need to remove the Callback event to ServerCertificateValidationCallback
        public static void DeactivateCustomValidation()
        {
            // Removes one registration only, so after two Activate calls one copy stays active.
            ServicePointManager.ServerCertificateValidationCallback -= CertVerification;
        }

        /// <summary>
        /// Call to verify cert
        /// Signature matches RemoteCertificateValidationCallback
        /// </summary>
        /// <param name="sender">sender is an HttpsWebRequest</param>
        /// <param name="cert">The certificate we'll validate</param>
        /// <param name="chain">cert certifications chain</param>
        /// <param name="sslPolicyErrors">Any SSL errors we know about</param>
        /// <returns>True if the certificate is trusted, False otherwise</returns>
        public static bool CertVerification(
            object sender,
            X509Certificate cert,
            X509Chain chain,
            SslPolicyErrors
            sslPolicyErrors)
        {
            // If certificate is not provided then do not trust the certificate (return false)
            if (null == cert)
            {
                return false;
            }

            // Validate the expiration date
            if (!ValidateCertificateDateTime(cert))
            {
                return false;
            }

            // A chain with fewer than two elements (the certificate alone) goes to VerifyCert,
            // which may accept a self-issued certificate; a longer chain passes only when no
            // policy error was reported.
            return chain.ChainElements.Count < 2 ? VerifyCert(sslPolicyErrors, cert, chain) : sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Compares certificate expiration date with current date.
        /// </summary>
        /// <param name="cert">Target certificate to be verified.</param>
        /// <returns>True if target certificate expiration date is greater than current date and false if not.</returns>
        private static bool ValidateCertificateDateTime(X509Certificate cert)
        {
            // Check certificate expiration date
            DateTime expirationDate = Convert.ToDateTime(cert.GetExpirationDateString());
            // A certificate whose expiry equals the current time counts as expired; only the end
            // date is checked here.
            if (DateTime.UtcNow >= expirationDate)
            {
                // Expiration date is invalid.
                return false;
            }

            // Expiration date is valid.
            return true;
        }

        /// <summary>
        /// cert verification function is called when the chain does not have sub CA (Certificate Root CA, leaf  certificate only)
        /// Accepts a self-signed certificate whose only chain error is an untrusted root.
        /// </summary>
        /// <param name="sslPolicyErrors">Ssl Policy Error</param>
        /// <param name="cert">Target certificate to be verified</param>
        /// <param name="chain">Certificate chains</param>
        /// <returns>True if no errors occured during verification, False otherwise</returns>
        private static bool VerifyCert(SslPolicyErrors sslPolicyErrors, X509Certificate cert, X509Chain chain)
        {
            X509Certificate2 certificate = new X509Certificate2(cert);
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }
            else if (sslPolicyErrors == SslPolicyErrors.RemoteCertificateChainErrors)
            {
                // Verify if there are chains available or it just returned itself.
                if (chain?.ChainStatus != null)
                {
                    foreach (X509ChainStatus chainStatus in chain.ChainStatus)
                    {
                        // Every status entry must be UntrustedRoot and the certificate must be
                        // self-issued (Subject equals Issuer); any other flag rejects it.
                        if (cert.Subject != cert.Issuer || chainStatus.Status != X509ChainStatusFlags.UntrustedRoot)
                        {
                            return false;
                        }
                    }
                }

                // Also reached when the chain or its status list is null or empty.
                return true;
            }
            else
            {
                // The tests above compare flags for equality rather than masking bits, so
                // RemoteCertificateChainErrors combined with any other flag lands here and is
                // rejected.
                return false;
            }
        }
    }

}
