/*
 * Hashes a password with SHA-384 over its UTF-8 bytes followed by a salt. A password is checked by
 * hashing it again with the same salt and comparing the bytes. GenerateSalt returns between 4 and
 * 7 random non-zero bytes, which must be kept with the hash for later checks.
 */
using System.Linq;

namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    public static class SHA384PasswordHash
    {
        private static Byte[] Combine(Byte[] a1, Byte[] a2)
        {
            Byte[] returnValue = new byte[a1.Length + a2.Length];

            Array.Copy(a1, 0, returnValue, 0, a1.Length);
            Array.Copy(a2, 0, returnValue, a1.Length, a2.Length);

            return returnValue;
        }

        public static Byte[] HashPassword(String password, Byte[] salt)
        {
            if (String.IsNullOrEmpty(password))
                return new byte[0];

            // Password bytes come first and the salt second; for example, a 5-byte password and a
            // 6-byte salt are hashed as one 11-byte buffer.
            Byte[] hashString = Combine(Encoding.UTF8.GetBytes(password), salt);
            Byte[] returnValue = null;

            try
            {
                SHA384CryptoServiceProvider sha = new SHA384CryptoServiceProvider();

                returnValue = sha.ComputeHash(hashString);
                sha.Clear();
            }
            catch (PlatformNotSupportedException)
            {
                // When the platform provider is unavailable, the managed implementation is used
                // instead; both produce the same 48-byte digest.
                SHA384Managed sha = new SHA384Managed();

                returnValue = sha.ComputeHash(hashString);
                sha.Clear();
            }

            return returnValue;
        }

        public static Boolean ComparePasswordToHash(String password, Byte[] hashedPassword, Byte[] salt)
        {
            if (hashedPassword == null)
                return false;

            // A null or empty password hashes to an empty array, so it matches only a stored empty
            // array.
            Byte[] newHash = HashPassword(password, salt);

            return hashedPassword.SequenceEqual(newHash);
        }

        public static Byte[] GenerateSalt()
        {
            Byte[] salt = new byte[new Random().Next(4, 8)];

            new RNGCryptoServiceProvider().GetNonZeroBytes(salt);

            return salt;
        }
    }
}
