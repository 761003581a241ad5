/*
 * Decodes data read from a smart card: it decrypts AES-128 ECB data without padding, splits a
 * CBEFF fingerprint record into data, signature, FASC-N and signed part, and decodes a 25-byte
 * FASC-N into digit fields. getFASCNParts runs parseFASCN on a card's Fascn bytes and names the
 * fields it returns. bchexdec and bcfunc turn a hex string into a decimal string with BigInteger
 * arithmetic. All methods are static and share no state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Numerics;
using System.Security.Cryptography;
using System.IO;

using FIPSCardLib;

namespace WeldeLix.Common
{
    class FipsFunctions
    {
        /// <summary>
        /// Start sentinel, field separator and end sentinel codes of the 5-bit FASC-N characters;
        /// parseFASCN matches the same values as literals.
        /// </summary>
        private const byte SS = 11; // SS - decimal 11 = hex 0x0B,    1011
        private const byte FS = 13; // FS - decimal 13 = hex 0x0D,    1101
        private const byte ES = 31; // ES - decimal 31 = hex 0x1F,   11111

        /// <summary>
        /// Decrypts the first cryptlen bytes in 16-byte ECB blocks with no padding, so cryptlen
        /// must be a multiple of 16 or closing the stream throws; the output is as long as the
        /// input.
        /// </summary>
        public static byte[] decryptAES(byte[] cryptbytes, int cryptlen, byte[] keybytes)
        {
            byte[] IV = new byte[16];   // init function does a memset to 0
            IV.Initialize();

            MemoryStream memoryStream = new MemoryStream();
            Rijndael myRijndael = Rijndael.Create();

            myRijndael.Key = keybytes;
            myRijndael.Padding = PaddingMode.None;
            myRijndael.Mode = CipherMode.ECB;
            myRijndael.KeySize = 128;
            myRijndael.BlockSize = 128;
            myRijndael.IV = IV;

            // The decryptor is built from keybytes and IV passed directly, so the key used is the
            // argument array; ECB does not use the IV.
            CryptoStream cryptoStream = new CryptoStream(memoryStream, myRijndael.CreateDecryptor(keybytes, IV), CryptoStreamMode.Write);

            cryptoStream.Write(cryptbytes, 0, cryptlen);
            // Closing flushes the final block into memoryStream; ToArray still works on a closed
            // MemoryStream.
            cryptoStream.Close();

            return memoryStream.ToArray();
        }

        /// <summary>
        /// Expects an 88-byte header, then fingerlen bytes of biometric data, then biolen bytes of
        /// signature; the ref outputs receive copies, with null for an empty section. Returns -1 on
        /// short or malformed input, leaving the outputs unchanged, else 0.
        /// </summary>
        public static int parseCBEFF(byte[] finger, int len, ref byte[] fingers, ref byte[] fingersign, ref byte[] fingerfascn, ref byte[] fingerverify)
        {
            if (finger == null || finger.Length < 88)
                return -1;

            if (finger[0] != 0x03) // this is Cbeff_id[3]
                return -1;

            // Big-endian lengths: four bytes at offsets 2 to 5 and two bytes at 6 to 7. A set top
            // bit in finger[2] makes fingerlen negative, which the next check rejects.
            int fingerlen = (finger[2] << 24) | (finger[3] << 16) | (finger[4] << 8) | finger[5];
            int biolen = (finger[6] << 8) | finger[7];
            // The sum is taken as long so a large fingerlen cannot wrap. Example: fingerlen 500
            // and biolen 100 need at least 688 bytes; data is bytes 88 to 587 and signature 588 to
            // 687.
            if (fingerlen < 0 || 88L + fingerlen + biolen > finger.Length)
                return -1;
            if (fingerlen > 0)
            {
                fingers = new byte[fingerlen];
                Array.Copy(finger, 88, fingers, 0, fingerlen);
            }
            else
            {
                fingers = null;
            }

            if (biolen > 0)
            {
                fingersign = new byte[biolen];
                Array.Copy(finger, 88 + fingerlen, fingersign, 0, biolen);
            }
            else
            {
                fingersign = null;
            }

            fingerfascn = new byte[25];
            // The 25 FASC-N bytes sit at offsets 59 to 83, inside the 88-byte header.
            Array.Copy(finger, 59, fingerfascn, 0, 25);

            // Header plus biometric data without the signature: bytes 0 to 587 in the example
            // above.
            fingerverify = new byte[88 + fingerlen];
            Array.Copy(finger, 0, fingerverify, 0, 88 + fingerlen);

            return 0;
        }

        /// <summary>
        /// Reads 200 bits (25 bytes, most significant bit first) as 40 five-bit characters, the
        /// first bit read becoming bit 0 and the fifth acting as parity. Each character needs an
        /// odd count of set bits, else -2. A separator stores the current field and the end
        /// sentinel stores the last one and returns 0. A separator or end sentinel before the start
        /// sentinel, or a second start sentinel, returns -3; no end sentinel within 200 bits
        /// returns -10.
        /// </summary>
        public static int parseFASCN(byte[] fascnBytes, ref ArrayList outarray)
        {
            int byteIndex = 0;
            int bit = 0;
            int segment = 0;
            byte bitMask = 0x80;
            byte data = 0x00;
            bool started = false;
            int bitCount = 0;
            System.Text.StringBuilder sb = null;

            for (segment = 0; segment < 200; segment++)
            {
                // time to roll over to the next byte?
                if ((segment % 8 == 0) && (segment > 0))
                {
                    bitMask = 0x80;
                    byteIndex++;
                }

                if ((fascnBytes[byteIndex] & bitMask) != 0)
                {
                    // Example: bits read as 1,1,0,1,0 give data 1+2+8 = 11 with three set bits,
                    // the start sentinel.
                    data = (byte)(data | (0x01 << bit));
                    bitCount++;
                }
                bit++;
                bitMask = (byte)(bitMask >> 1);

                if (bit == 5)
                {
                    if ((bitCount % 2) == 0)
                    {
                        return -2;
                    }

                    switch (data)
                    {
                        case 11: // start sentinel
                            if (started)
                            {
                                return -3;
                            }
                            started = true;
                            sb = new System.Text.StringBuilder();
                            break;
                        case 13: // field separator
                            if (!started)
                            {
                                return -3;
                            }
                            // capture last field and reset sb
                            if (sb != null)
                            {
                                // Adds the StringBuilder itself, while the end sentinel adds a
                                // string; callers read both through ToString.
                                outarray.Add(sb);
                                sb = new System.Text.StringBuilder();
                            }
                            break;
                        case 31: // end sentinel - program termination
                            if (!started)
                            {
                                return -3;
                            }
                            if (sb != null)
                            {
                                outarray.Add(sb.ToString());
                            }
                            return 0;
                        default:
                            // Drops the parity bit: bits read as 0,0,0,0,1 give 16 with one set
                            // bit and become digit 0. Append writes the byte's decimal value, one
                            // character only for 0 to 9.
                            data &= 0x0F;
                            sb.Append(data);
                            break;
                    }

                    bit = 0;
                    data = 0x00;
                    bitCount = 0;
                }
            }

            return -10;
        }

        /// <summary>
        /// Returns null if any exception occurs, including too few fields or a short sixth field,
        /// and an empty dictionary if parseFASCN returns nonzero.
        /// </summary>
        public static Dictionary<string, String> getFASCNParts(Card card)
        {
            ArrayList fascn = new ArrayList();
            Dictionary<string, String> pieces = new Dictionary<string, string>();

            try
            {
                int iRet = -1;

                iRet = parseFASCN(card.Fascn, ref fascn);

                if (iRet == 0)
                {
                    pieces.Add("Agency", fascn[0].ToString());
                    pieces.Add("System", fascn[1].ToString());
                    pieces.Add("Credential", fascn[2].ToString());
                    pieces.Add("CS", fascn[3].ToString());
                    pieces.Add("ICI", fascn[4].ToString());
                    // The sixth field is cut by position into 10, 1, 4 and 1 characters, so it
                    // needs at least 16 digits.
                    pieces.Add("PI", fascn[5].ToString().Substring(0, 10));
                    pieces.Add("OC", fascn[5].ToString().Substring(10, 1));
                    pieces.Add("OI", fascn[5].ToString().Substring(11, 4));
                    pieces.Add("POA", fascn[5].ToString().Substring(15, 1));
                }
            }
            catch
            {
                pieces = null;
            }

            return pieces;
        }

        /// <summary>
        /// Sums each hex digit times 16 raised to its distance from the right end. Example: '1','F'
        /// gives 1*16 + 15*1 = 31, returned as "31". An empty array returns "0"; a non-hex
        /// character makes ulong.Parse throw.
        /// </summary>
        public static string bchexdec(char[] hex)
        {    //Hex to Dec
            BigInteger dec = new BigInteger(0);
            int len = hex.Length;
            for (int i = 1; i <= len; i++)
            {
                BigInteger placeValue = bcfunc(16, (len - i), 0, 3);
                BigInteger digitValue = bcfunc(new BigInteger(ulong.Parse(Convert.ToString(hex[i - 1]), System.Globalization.NumberStyles.HexNumber)), placeValue, 0, 2);
                dec = bcfunc(dec, digitValue, 0, 1);
            }
            return dec.ToString();
        }  //convert hex to decimal     

        /// <summary>
        /// Method 1 adds, 2 multiplies and 3 raises x to the power y, where y must fit in an int;
        /// any other method returns zero.
        /// </summary>
        public static System.Numerics.BigInteger bcfunc(System.Numerics.BigInteger x, System.Numerics.BigInteger y, int z, int method)
        {
            BigInteger first = x;
            BigInteger second = y;
            BigInteger result = new BigInteger(0);
            switch (method)
            {
                case 1:  // addition
                    result = BigInteger.Add(first, second);
                    break;
                case 2: // Multiplication
                    result = BigInteger.Multiply(first, second);
                    break;
                case 3: // Power
                    result = BigInteger.Pow(first, (int)second);
                    break;
            }
            return result;
        }
    }
}
