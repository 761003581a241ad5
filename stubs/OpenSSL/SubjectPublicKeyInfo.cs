// Part of the stand-in for the OpenSSL managed wrapper (not served by any registry): the DER
// SubjectPublicKeyInfo that its PEM "PUBLIC KEY" blocks hold, written from a certificate's public
// key and read back into an RSA key; with the DER reading and writing that the stand-in shares.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace OpenSSL.Crypto
{
    internal static class SubjectPublicKeyInfo
    {
        private const string Begin = "-----BEGIN PUBLIC KEY-----";
        private const string End = "-----END PUBLIC KEY-----";

        public static string ToPem(System.Security.Cryptography.X509Certificates.PublicKey key)
        {
            byte[] bitString = new byte[key.EncodedKeyValue.RawData.Length + 1];
            key.EncodedKeyValue.RawData.CopyTo(bitString, 1);
            byte[] algorithm = Tlv(0x30, Concat(CryptoConfig.EncodeOID(key.Oid.Value), key.EncodedParameters.RawData));
            byte[] der = Tlv(0x30, Concat(algorithm, Tlv(0x03, bitString)));
            StringBuilder pem = new StringBuilder(Begin + "\n");
            string b64 = Convert.ToBase64String(der);
            for (int i = 0; i < b64.Length; i += 64)
                pem.Append(b64.Substring(i, Math.Min(64, b64.Length - i))).Append('\n');
            return pem.Append(End + "\n").ToString();
        }

        /// <summary>
        /// Reads the modulus and exponent of the RSA key in a PEM "PUBLIC KEY" block.
        /// </summary>
        public static RSAParameters ReadRsa(string pem)
        {
            int start = pem.IndexOf(Begin, StringComparison.Ordinal);
            int end = pem.IndexOf(End, StringComparison.Ordinal);
            if (start < 0 || end < start)
                throw new CryptographicException("No PUBLIC KEY block");
            byte[] der = Convert.FromBase64String(pem.Substring(start + Begin.Length, end - start - Begin.Length));
            BinaryReader spki = new BinaryReader(new MemoryStream(Read(new BinaryReader(new MemoryStream(der)), 0x30)));
            // The AlgorithmIdentifier is read and discarded, so a key of another type is not
            // refused here; it is parsed as if it held an RSA modulus and exponent. OpenSSL's RSA
            // public key reader rejects keys that are not RSA.
            Read(spki, 0x30);
            byte[] bitString = Read(spki, 0x03);
            BinaryReader rsaKey = new BinaryReader(new MemoryStream(Read(new BinaryReader(new MemoryStream(bitString, 1, bitString.Length - 1)), 0x30)));
            RSAParameters parameters = new RSAParameters();
            parameters.Modulus = Unsigned(Read(rsaKey, 0x02));
            parameters.Exponent = Unsigned(Read(rsaKey, 0x02));
            return parameters;
        }

        internal static byte[] Read(BinaryReader reader, byte tag)
        {
            if (reader.ReadByte() != tag)
                throw new CryptographicException("Unexpected DER tag");
            int length = reader.ReadByte();
            if (length > 0x80)
            {
                int count = length - 0x80;
                length = 0;
                for (int i = 0; i < count; i++)
                    length = (length << 8) | reader.ReadByte();
            }
            return reader.ReadBytes(length);
        }

        private static byte[] Unsigned(byte[] integer)
        {
            int skip = 0;
            while (skip < integer.Length - 1 && integer[skip] == 0)
                skip++;
            byte[] result = new byte[integer.Length - skip];
            Array.Copy(integer, skip, result, 0, result.Length);
            return result;
        }

        internal static byte[] Tlv(byte tag, byte[] content)
        {
            List<byte> tlv = new List<byte> { tag };
            if (content.Length < 0x80)
            {
                tlv.Add((byte)content.Length);
            }
            else
            {
                List<byte> length = new List<byte>();
                for (int n = content.Length; n > 0; n >>= 8)
                    length.Insert(0, (byte)n);
                tlv.Add((byte)(0x80 + length.Count));
                tlv.AddRange(length);
            }
            tlv.AddRange(content);
            return tlv.ToArray();
        }

        private static byte[] Concat(byte[] a, byte[] b)
        {
            byte[] result = new byte[a.Length + b.Length];
            a.CopyTo(result, 0);
            b.CopyTo(result, a.Length);
            return result;
        }
    }
}
