/*
 * Protects and unprotects base64-encoded bytes with Windows DPAPI under the current user's scope
 * and a fixed entropy value, and generates random passwords.
 */
using System;
using System.Security.Cryptography;
using System.Text;


namespace LanneDex.NextGen.Server.GalveLio
{
    public class SqlCePassword
    {
        private static readonly byte[] Entropy = Encoding.ASCII.GetBytes("ENTROPY-PLACEHOLDER");

        public static string DecryptPassword(string password)
        {
            // Any failure, such as input that is not base64 or data protected for another user,
            // returns an empty string.
            try
            {
                return Convert.ToBase64String(
                    ProtectedData.Unprotect(Convert.FromBase64String(password), Entropy,
                        DataProtectionScope.CurrentUser));
            }
            catch
            {
                return string.Empty;
            }
        }

        public static string EncryptPassword(string password)
        {
            // On failure the input comes back unchanged.
            try
            {
                return Convert.ToBase64String(
                    ProtectedData.Protect(Convert.FromBase64String(password), Entropy,
                        DataProtectionScope.CurrentUser));
            }
            catch
            {
                return password;
            }
        }

        public static string GeneratePassword()
        {
            // 18 random bytes encode to exactly 24 base64 characters with no padding.
            var bytes = new byte[18];
            using (var cryptoProvider = new RNGCryptoServiceProvider())
            {
                cryptoProvider.GetBytes(bytes);
                return Convert.ToBase64String(bytes);
            }
        }
    }
}
