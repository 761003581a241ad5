/*
 * Builds card data objects by hand and feeds them to FIPScard's static parsers. FascnChars lays
 * out the FASC-N characters with sentinels, separators and a closing XOR check character.
 * EncodeFascn packs those characters into the card's five-bit form, and Tlv and Concat assemble
 * tag-length-value containers. The tests cover what parseCHUID extracts and which bytes it reports
 * as signed, and how parseFASCN splits fields and rejects bad parity or a missing start sentinel.
 * They also check that getTag searches only inside the 0x53 wrapper, and how parseCBEFF splits a
 * fingerprint record and rejects a length that overruns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FIPSCardLib;
using Xunit;

namespace Devices.Tests
{
    /// <summary>
    /// Reading a card's data objects: the CHUID container the card returns, the FASC-N inside it
    /// and the fingerprint CBEFF record, through FIPScard's own parsers.
    /// </summary>
    public class FipsCardTests
    {
        /// <summary>
        /// These are the start sentinel, field separator and end sentinel codes, in the same
        /// four-bit range as the digits 0 to 9.
        /// </summary>
        private const byte SS = 0x0B, FS = 0x0D, ES = 0x0F;

        /// <summary>
        /// Packs FASC-N characters as the card stores them: five bits each, the four data bits
        /// low bit first and then an odd parity bit, filled into bytes high bit first.
        /// </summary>
        private static byte[] EncodeFascn(IList<byte> chars)
        {
            // The buffer starts all zero, so only set bits need writing, and any bits after the
            // last character stay 0.
            byte[] bytes = new byte[FIPScard.FASCN_LENGTH];
            int bit = 0;
            foreach (byte c in chars)
            {
                int ones = 0;
                for (int i = 0; i < 5; i++)
                {
                    // The fifth bit is set when the four data bits hold an even number of ones,
                    // which makes every group odd. For example, SS 0x0B has data bits 1,1,0,1,
                    // three ones, so its parity bit is 0.
                    bool set = i < 4 ? (c >> i & 1) == 1 : ones % 2 == 0;
                    if (set)
                    {
                        ones++;
                        // Stream bit 0 is the 0x80 bit of byte 0, and stream bit 8 is the 0x80 bit
                        // of byte 1.
                        bytes[bit / 8] |= (byte)(0x80 >> bit % 8);
                    }
                    bit++;
                }
            }
            return bytes;
        }

        private static List<byte> FascnChars(string agency, string system, string credential, string tail)
        {
            // The fields are agency, system and credential, then two one-digit fields of "1". Each
            // of these ends with a separator, while the tail ends with the end sentinel instead.
            List<byte> chars = new List<byte> { SS };
            foreach (string field in new[] { agency, system, credential, "1", "1" })
            {
                foreach (char d in field) chars.Add((byte)(d - '0'));
                chars.Add(FS);
            }
            foreach (char d in tail) chars.Add((byte)(d - '0'));
            chars.Add(ES);
            // The check character is the XOR of every character before it, including both
            // sentinels and the separators.
            byte lrc = 0;
            foreach (byte c in chars) lrc ^= c;
            chars.Add(lrc);
            return chars;
        }

        private static byte[] Tlv(byte tag, byte[] value)
        {
            List<byte> tlv = new List<byte> { tag };
            // A length of 256 or more takes 0x82 and two bytes, 128 to 255 take 0x81 and one byte,
            // and anything smaller takes a single byte. The 300-byte signature therefore gets 3E
            // 82 01 2C.
            if (value.Length > 0xFF) { tlv.Add(0x82); tlv.Add((byte)(value.Length >> 8)); tlv.Add((byte)value.Length); }
            else if (value.Length > 0x7F) { tlv.Add(0x81); tlv.Add((byte)value.Length); }
            else tlv.Add((byte)value.Length);
            tlv.AddRange(value);
            return tlv.ToArray();
        }

        private static byte[] Concat(params byte[][] parts)
        {
            List<byte> all = new List<byte>();
            foreach (byte[] p in parts) all.AddRange(p);
            return all.ToArray();
        }

        [Fact]
        public void CardHoldersCredentialIsReadFromTheChuid()
        {
            // The tail is 16 digits (10 + 1 + 4 + 1), which parseFASCN returns as one sixth field,
            // as the last assert shows.
            byte[] fascnIn = EncodeFascn(FascnChars("9876", "5432", "123456", "0000012345" + "1" + "1234" + "1"));
            byte[] guidIn = new byte[16];
            for (int i = 0; i < 16; i++) guidIn[i] = (byte)(0xA0 + i);
            byte[] signature = new byte[300];
            for (int i = 0; i < signature.Length; i++) signature[i] = (byte)i;
            byte[] fascnTlv = Tlv(0x30, fascnIn), guidTlv = Tlv(0x34, guidIn), expiryTlv = Tlv(0x35, Encoding.ASCII.GetBytes("20301231"));
            byte[] container = Concat(fascnTlv, guidTlv, expiryTlv, Tlv(0x3E, signature), Tlv(0xFE, new byte[0]));

            byte[] fascn = new byte[FIPScard.FASCN_LENGTH];
            byte[] guid = new byte[FIPScard.GUID_LENGTH];
            byte[] expiry = new byte[FIPScard.EXPIREDATE_LENGTH];
            byte[] sign = new byte[FIPScard.CHUID_SIGN_LENGTH];
            // verify starts null; parseCHUID supplies the signed bytes through the ref.
            byte[] verify = null;
            Assert.Equal(0, FIPScard.parseCHUID(container, container.Length, ref fascn, ref guid, ref expiry, ref sign, ref verify));

            Assert.Equal(fascnIn, fascn);
            Assert.Equal(guidIn, guid);
            Assert.Equal("20301231", Encoding.ASCII.GetString(expiry));
            // sign is CHUID_SIGN_LENGTH long, so only its first 300 bytes are compared.
            Assert.Equal(signature, new ArraySegment<byte>(sign, 0, signature.Length));
            // The signed bytes are every element but the signature itself.
            Assert.Equal(Concat(fascnTlv, guidTlv, expiryTlv, Tlv(0xFE, new byte[0])), verify);

            ArrayList fields = new ArrayList();
            Assert.Equal(0, FIPScard.parseFASCN(fascn, ref fields));
            Assert.Equal(new[] { "9876", "5432", "123456", "1", "1", "0000012345112341" }, fields.ToArray().Select(f => f.ToString()));
        }

        [Fact]
        public void FascnWithABadParityBitOrNoStartSentinelIsRejected()
        {
            byte[] fascn = EncodeFascn(FascnChars("9876", "5432", "123456", "0000012345112341"));
            // This flips the 0x01 bit of byte 1, which is stream bit 15. That is the first data
            // bit of the fourth character, the digit 7, so its group now holds an even number of
            // ones and parseFASCN returns -2.
            fascn[1] ^= 0x01;
            ArrayList fields = new ArrayList();
            Assert.Equal(-2, FIPScard.parseFASCN(fascn, ref fields));

            List<byte> noStart = FascnChars("9876", "5432", "123456", "0000012345112341");
            // EncodeFascn computes fresh parity for the swapped character, so the parity check
            // still passes and the missing start sentinel is what gives -3.
            noStart[0] = FS;
            fields = new ArrayList();
            Assert.Equal(-3, FIPScard.parseFASCN(EncodeFascn(noStart), ref fields));
        }

        [Fact]
        public void ChuidWithAShortFascnIsRejected()
        {
            // The FASC-N value is only 24 bytes long, and the container has no expiry or
            // signature.
            byte[] container = Concat(Tlv(0x30, new byte[24]), Tlv(0x34, new byte[16]));
            byte[] fascn = new byte[FIPScard.FASCN_LENGTH], guid = new byte[FIPScard.GUID_LENGTH];
            byte[] expiry = new byte[FIPScard.EXPIREDATE_LENGTH], sign = new byte[FIPScard.CHUID_SIGN_LENGTH], verify = null;
            Assert.Equal(-1, FIPScard.parseCHUID(container, container.Length, ref fascn, ref guid, ref expiry, ref sign, ref verify));
        }

        [Fact]
        public void TagIsFoundInsideTheDataObjectWrapperOnly()
        {
            byte[] face = new byte[200];
            for (int i = 0; i < face.Length; i++) face[i] = (byte)(i * 7);
            // The card's answer: a 0x53 wrapper holding the biometric and an error detection code,
            // followed by bytes outside the wrapper.
            byte[] answer = Concat(Tlv(0x53, Concat(Tlv(0xBC, face), Tlv(0xFE, new byte[0]))), Tlv(0xC1, new byte[] { 1, 2 }));

            byte[] data = new byte[FIPScard.FACE_LENGTH];
            int len = 0;
            // The 200-byte face value uses the 0x81 long length form inside the wrapper; len is
            // set to the value's length and the bytes are copied into data.
            Assert.Equal(0, FIPScard.getTag(0xBC, answer, answer.Length, ref data, ref len));
            Assert.Equal(face, new ArraySegment<byte>(data, 0, len));

            // Tag 0xC1 is in the answer but after the 0x53 wrapper, so getTag reports -2 instead
            // of finding it.
            Assert.Equal(-2, FIPScard.getTag(0xC1, answer, answer.Length, ref data, ref len));
        }

        [Fact]
        public void CbeffRecordIsSplitIntoTemplatesSignatureAndFascn()
        {
            byte[] templates = new byte[50], signature = new byte[20], fascn = new byte[FIPScard.FASCN_LENGTH];
            for (int i = 0; i < templates.Length; i++) templates[i] = (byte)(i + 1);
            for (int i = 0; i < signature.Length; i++) signature[i] = (byte)(0x80 + i);
            for (int i = 0; i < fascn.Length; i++) fascn[i] = (byte)(0x40 + i);
            // In the 88-byte header, byte 0 is 3, byte 5 the template length and byte 7 the
            // signature length. The FASC-N ends 4 bytes before the header's end.
            byte[] header = new byte[88];
            header[0] = 0x03;
            header[5] = (byte)templates.Length;
            header[7] = (byte)signature.Length;
            Array.Copy(fascn, 0, header, 88 - FIPScard.FASCN_LENGTH - 4, FIPScard.FASCN_LENGTH);
            byte[] record = Concat(header, templates, signature);

            byte[] fingers = null, sign = null, fingerFascn = null, verify = null;
            // The parser returns the bytes after the header as the templates and the bytes after
            // those as the signature. The signed bytes it reports are the header plus the
            // templates.
            Assert.Equal(0, FIPScard.parseCBEFF(record, record.Length, ref fingers, ref sign, ref fingerFascn, ref verify));
            Assert.Equal(templates, fingers);
            Assert.Equal(signature, sign);
            Assert.Equal(fascn, fingerFascn);
            Assert.Equal(Concat(header, templates), verify);

            // A template length past the end of the record is refused.
            record[5] = 200;
            // 88 + 200 overruns the 158-byte record (88 + 50 + 20), so parseCBEFF returns -1.
            Assert.Equal(-1, FIPScard.parseCBEFF(record, record.Length, ref fingers, ref sign, ref fingerFascn, ref verify));
        }
    }
}
