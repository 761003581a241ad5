/*
 * Converts between a decimal credential string and a 128-bit unsigned number held in four UInt32
 * words, with word 4 the most significant. Parsing multiplies the running value by ten and adds
 * each digit. Formatting divides by ten with bit-by-bit long division and reverses the collected
 * remainders. ShiftLeft, which moves each lower word's top bit into the next word, underlies both
 * directions.
 */
using System;
using System.Text;

namespace LanneDex.NextGen.Server.GalveLio
{

    /// <summary>
    /// This class handles the conversion to and from the Badge number
    /// of the <see cref="LanneDex.NextGen.Common.SecurityObjects.PersonnelCredential"/>
    /// where Badge is a 128 bits unsigned int value.
    ///
    /// <para/>
    ///
    /// 128 = 3.4028236692093846346337460743177E+38
    /// </summary>
    public static class BadgeNumberConvertHelper
    {
        /// <summary>
        /// Mask for a word's top bit; it carries that bit into the next higher word and feeds the
        /// dividend's top bit into the remainder.
        /// </summary>
        const UInt32 LongHiBit = 0x80000000;
        /// <summary>
        /// 2^128 − 1 has 39 decimal digits, so this cap never trims a value that fits in four
        /// words.
        /// </summary>
        const UInt32 BadgeNumberDecimalMaxSize = 39;
        const UInt32 MaxBadgeNumberBits = 128;

        /// <summary>
        /// Each character must parse as one digit; any other character zeroes all four outputs and
        /// returns false, while an empty string returns true with zeros. Example: "42" gives 0*10+4
        /// = 4, then 4*10+2 = 42, so words 4 to 1 are 0, 0, 0, 42.
        /// </summary>
        public static bool CredentialKeyToBadgeNumberBits(string credentialKey, out UInt32 badgeNumberBits4, out UInt32 badgeNumberBits3, out UInt32 badgeNumberBits2, out UInt32 badgeNumberBits1)
        {
            UInt32 localBadgeNumberBits41 = 0;
            UInt32 localBadgeNumberBits31 = 0;
            UInt32 localBadgeNumberBits21 = 0;
            UInt32 localBadgeNumberBits11 = 0;
            // Values beyond 128 bits keep only their low bits, as bits shifted or carried out of
            // word 4 are dropped.
            foreach (char item in credentialKey.ToCharArray())
            {
                UInt32 currentValue;
                if (!UInt32.TryParse(item.ToString(), out currentValue))
                {
                    badgeNumberBits1 = 0;
                    badgeNumberBits2 = 0;
                    badgeNumberBits3 = 0;
                    badgeNumberBits4 = 0;
                    return false;
                }

                MultiplyBitsBy10(ref localBadgeNumberBits41, ref localBadgeNumberBits31, ref localBadgeNumberBits21, ref localBadgeNumberBits11);
                // A carry out of the low word is passed up into the higher words. x*10 is even in
                // its lowest bit, and adding 0-9 can still overflow only if the low word is near
                // 2^32.
                localBadgeNumberBits11 += currentValue;
                // The && chain stops the carry at the first word that does not wrap to zero.
                if (localBadgeNumberBits11 < currentValue && ++localBadgeNumberBits21 == 0 && ++localBadgeNumberBits31 == 0) localBadgeNumberBits41++;
            }

            badgeNumberBits4 = localBadgeNumberBits41;
            badgeNumberBits3 = localBadgeNumberBits31;
            badgeNumberBits2 = localBadgeNumberBits21;
            badgeNumberBits1 = localBadgeNumberBits11;
            return true;
        }

        /// <summary>
        /// Digits come out least significant first and are reversed at the end, and all-zero input
        /// returns an empty string. Example: 0,0,0,42 divides to 4 remainder 2, then 0 remainder 4,
        /// giving "24", reversed to "42".
        /// </summary>
        public static string BadgeNumberBitsToCredentialKey(UInt32 badgeNumberBits4, UInt32 badgeNumberBits3, UInt32 badgeNumberBits2, UInt32 badgeNumberBits1)
        {
            var sbCredentialKey = new StringBuilder();
            while (badgeNumberBits4 != 0 || badgeNumberBits3 != 0 || badgeNumberBits2 != 0 || badgeNumberBits1 != 0)
            {
                UInt32 remainder = DivideBadgeNumberBitsBy10(ref badgeNumberBits4, ref badgeNumberBits3, ref badgeNumberBits2, ref badgeNumberBits1);
                if (sbCredentialKey.Length < BadgeNumberDecimalMaxSize)
                {
                    sbCredentialKey.Append(remainder.ToString());
                }
            }

            char[] charCredentialKey = sbCredentialKey.ToString().ToCharArray();
            Array.Reverse(charCredentialKey);
            return new string(charCredentialKey);
        }

        /// <summary>
        /// Computes x*10 as x*2 + x*8: one shift saves x*2, two more give x*8, and the two are
        /// added word by word with carries. Example: 5 gives 10 and 40, summing to 50.
        /// </summary>
        private static void MultiplyBitsBy10(ref UInt32 badgeNumberBits4, ref UInt32 badgeNumberBits3, ref UInt32 badgeNumberBits2, ref UInt32 badgeNumberBits1)
        {
            // Multiply by two
            ShiftLeft(ref badgeNumberBits4, ref badgeNumberBits3, ref badgeNumberBits2, ref badgeNumberBits1);

            // copy the value multiplied by two
            UInt32 localBits4 = badgeNumberBits4;
            UInt32 localBits3 = badgeNumberBits3;
            UInt32 localBits2 = badgeNumberBits2;
            UInt32 localBits1 = badgeNumberBits1;

            // Shift original result twice more to multiple by 4
            ShiftLeft(ref badgeNumberBits4, ref badgeNumberBits3, ref badgeNumberBits2, ref badgeNumberBits1);
            ShiftLeft(ref badgeNumberBits4, ref badgeNumberBits3, ref badgeNumberBits2, ref badgeNumberBits1);

            // result has been multiplied by 8
            // add it to the value multiplied by two
            badgeNumberBits1 += localBits1;
            badgeNumberBits2 += localBits2;
            badgeNumberBits3 += localBits3;
            badgeNumberBits4 += localBits4;

            // if overflow occurred add the carry to the next part of the badgeNumber
            if (badgeNumberBits1 < localBits1) badgeNumberBits2 += 1;
            if (badgeNumberBits2 < localBits2) badgeNumberBits3 += 1;
            if (badgeNumberBits3 < localBits3) badgeNumberBits4 += 1;
        }

        /// <summary>
        /// Divides the four words in place by ten and returns the remainder. Each pass shifts the
        /// dividend's top bit into the running remainder, which is below ten before the shift and
        /// so at most 19 after, so one subtraction of ten suffices. Example: 42 (101010) yields
        /// quotient 4 and remainder 2.
        /// </summary>
        private static UInt32 DivideBadgeNumberBitsBy10(ref UInt32 badgeNumberBits4, ref UInt32 badgeNumberBits3, ref UInt32 badgeNumberBits2, ref UInt32 badgeNumberBits1)
        {
            UInt32 remainder = 0;

            UInt32 halfRemainder = 0;
            UInt32 resultHalfRemainderHigh = 0;
            UInt32 resultHalfRemainderLow = 0;

            UInt32 qresultHighHalf = 0;
            UInt32 qresultLowHalf = 0;
            bool fFirstModularDigitFound = false;

            for (int iter = 0; iter < MaxBadgeNumberBits; iter++)
            {
                halfRemainder <<= 1;
                halfRemainder |= ((badgeNumberBits4 & LongHiBit) >> 31);
                ShiftLeft(ref badgeNumberBits4, ref badgeNumberBits3, ref badgeNumberBits2, ref badgeNumberBits1);

                // While the remainder is zero the quotient is also zero, so skipping these leading
                // bits leaves the result unchanged.
                if (!fFirstModularDigitFound && halfRemainder == 0)
                    continue;

                fFirstModularDigitFound = true;

                // The four quotient words shift as one value with resultHalfRemainderHigh most
                // significant, and bit 1 is set whenever ten is subtracted.
                ShiftLeft(ref resultHalfRemainderHigh, ref resultHalfRemainderLow, ref qresultHighHalf, ref qresultLowHalf);
                if (halfRemainder >= 10)
                {
                    qresultLowHalf |= 1;
                    halfRemainder -= 10;
                }
            }

            badgeNumberBits4 = resultHalfRemainderHigh;
            badgeNumberBits3 = resultHalfRemainderLow;
            badgeNumberBits2 = qresultHighHalf;
            badgeNumberBits1 = qresultLowHalf;

            remainder = halfRemainder;
            return remainder;
        }

        /// <summary>
        /// Shifts the 128-bit value left by one. The lower words' top bits are read before
        /// shifting, since the shift loses them; value4's top bit is discarded.
        /// </summary>
        private static void ShiftLeft(ref UInt32 value4, ref UInt32 value3, ref UInt32 value2, ref UInt32 value1)
        {
            UInt32 value1bit1Status = ((value1 & LongHiBit) != 0) ? (UInt32)1 : 0;
            UInt32 value2bit1Status = ((value2 & LongHiBit) != 0) ? (UInt32)1 : 0;
            UInt32 value3bit1Status = ((value3 & LongHiBit) != 0) ? (UInt32)1 : 0;

            value1 <<= 1;
            value2 <<= 1;
            value3 <<= 1;
            value4 <<= 1;

            value2 |= value1bit1Status;
            value3 |= value2bit1Status;
            value4 |= value3bit1Status;
        }
    }
}
