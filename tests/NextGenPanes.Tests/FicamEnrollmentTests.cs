using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FIPSCardLib;
using WeldeLix.Common;
using Xunit;

namespace NextGenPanes.Tests
{
    /// <summary>
    /// 051, the FICAM enrollment plug-in: the credential numbers its save takes from the card, and the
    /// fingerprint views its screen shows and verifies. The screen itself is WPF and its save asks the
    /// server's licence first.
    /// </summary>
    public class FicamEnrollmentTests
    {
        // FASC-N characters: four data bits, low bit first, and an odd parity bit
        private static byte[] Fascn(string digits)
        {
            var chars = new List<int> { 11 };
            foreach (char c in digits)
                chars.Add(c == '|' ? 13 : c - '0');
            chars.Add(31);
            var bytes = new byte[25];
            int bit = 0;
            foreach (int value in chars)
            {
                int ones = 0;
                for (int i = 0; i < 4; i++, bit++)
                {
                    if ((value >> i & 1) == 0) continue;
                    ones++;
                    bytes[bit / 8] |= (byte)(0x80 >> bit % 8);
                }
                if (ones % 2 == 0)
                    bytes[bit / 8] |= (byte)(0x80 >> bit % 8);
                bit++;
            }
            return bytes;
        }

        private static object Call(string method, object argument)
        {
            Type functions = typeof(ANSI378).Assembly.GetType("WeldeLix.Common.FipsFunctions");
            return functions.GetMethod(method, BindingFlags.Public | BindingFlags.Static).Invoke(null, new[] { argument });
        }

        // the save's two credential sources: the FASC-N's fields, or for agency 9999 (and FIPS 201
        // cards) the card GUID read as numbers, its first 16 hex digits past the range of a long
        [Fact]
        public void CredentialNumbersComeFromTheFascnOrTheCardGuid()
        {
            var card = new Card { Fascn = Fascn("1234|0567|891011|1|2|3456789012" + "1" + "2233" + "4") };
            var parts = (Dictionary<string, string>)Call("getFASCNParts", card);
            Assert.Equal("1234", parts["Agency"]);
            Assert.Equal("0567", parts["System"]);
            Assert.Equal("891011", parts["Credential"]);
            Assert.Equal("3456789012", parts["PI"]);
            Assert.Equal("1", parts["OC"]);
            Assert.Equal("2233", parts["OI"]);
            Assert.Equal("4", parts["POA"]);

            card.Fascn[0] ^= 0x08; // the start sentinel's parity bit
            Assert.Empty((Dictionary<string, string>)Call("getFASCNParts", card));

            Assert.Equal(ulong.MaxValue.ToString(), Call("bchexdec", "FFFFFFFFFFFFFFFF".ToCharArray()));
            Assert.Equal("3735928559", Call("bchexdec", "DEADBEEF".ToCharArray()));
        }

        // a card's two-finger template is split into standalone one-view templates, the first view's
        // extended data skipped, each with its own record length; a finger position past the last
        // finger is refused
        [Fact]
        public void FingerprintTemplateIsSplitIntoOneTemplateAView()
        {
            var template = new List<byte>(new byte[26]);
            template[24] = 2;
            template.AddRange(new byte[] { 2, 0x10, 80, 3 });
            template.AddRange(Enumerable.Repeat((byte)0xAA, 3 * 6));
            template.AddRange(new byte[] { 0, 4, 9, 9, 9, 9 });
            template.AddRange(new byte[] { 11, 0x20, 60, 2 });
            template.AddRange(Enumerable.Repeat((byte)0xBB, 2 * 6));
            template.AddRange(new byte[] { 0, 0 });

            var fingers = new ANSI378(template.ToArray());

            Assert.Equal(2, fingers.Views);
            Assert.Equal("Right Index", fingers.GetViewFinger(0));
            Assert.Throws<ApplicationException>(() => fingers.GetViewFinger(1));
            Assert.Equal(60, fingers.GetViewQuality(1));
            Assert.Equal(2, fingers.GetViewMinutiae(1));

            byte[] second = fingers.GetView(1, 0);
            Assert.Equal(26 + 4 + 12 + 2, second.Length);
            Assert.Equal(1, second[24]);
            Assert.Equal(second.Length, second[8] << 8 | second[9]);
            Assert.Equal(0xBB, second[30]);
            Assert.Throws<ApplicationException>(() => fingers.GetView(2, 0));
        }
    }
}
