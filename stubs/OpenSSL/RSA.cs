// Stand-in for OpenSSL.Crypto.RSA of the OpenSSL managed wrapper (not served by any registry):
// the public-key operation of RSA, done with BigInteger.
using System;
using System.Numerics;
using System.Security.Cryptography;

namespace OpenSSL.Crypto
{
    public class RSA
    {
        public enum Padding
        {
            None
        }

        private readonly RSAParameters parameters;

        internal RSA(RSAParameters parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>
        /// Reads the RSA key of a PEM "PUBLIC KEY" block.
        /// </summary>
        public static RSA FromPublicKey(OpenSSL.Core.BIO bio)
        {
            return new RSA(SubjectPublicKeyInfo.ReadRsa(System.Text.Encoding.ASCII.GetString(bio.Data)));
        }

        /// <summary>
        /// The modulus length in bytes.
        /// </summary>
        public int Size
        {
            get { return parameters.Modulus.Length; }
        }

        /// <summary>
        /// Raises the data to the public exponent modulo the modulus. The result has the length of
        /// the modulus, with no padding taken off.
        /// </summary>
        public byte[] PublicDecrypt(byte[] msg, Padding padding)
        {
            int size = parameters.Modulus.Length;
            BigInteger m = BigInteger.ModPow(ToInteger(msg), ToInteger(parameters.Exponent), ToInteger(parameters.Modulus));
            byte[] le = m.ToByteArray();
            byte[] result = new byte[size];
            for (int i = 0; i < le.Length && i < size; i++)
                result[size - 1 - i] = le[i];
            return result;
        }

        private static BigInteger ToInteger(byte[] bigEndian)
        {
            byte[] le = new byte[bigEndian.Length + 1];
            for (int i = 0; i < bigEndian.Length; i++)
                le[i] = bigEndian[bigEndian.Length - 1 - i];
            return new BigInteger(le);
        }
    }
}
