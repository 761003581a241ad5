/*
 * Turns numeric PINs into a scrambled form and back, and supplies a random generator that returns
 * numbers with a requested count of digits. encodePIN mixes the PIN's two base-32000 parts with a
 * seed, then transposes its nine decimal digits as a 3x3 grid. decodePIN undoes the transpose
 * first and then the mixing steps in reverse order, so both must be given the same seed choice.
 */
using System;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    public class SecurityObjectUtilities
    {
        /// <summary>
        /// Shared static instance seeded with the current millisecond, so at most 1000 distinct
        /// sequences can occur.
        /// </summary>
        [CLSCompliant(false)]
        public static RandomSized _randObject = new RandomSized(DateTime.Now.Millisecond);

        /// <summary>
        /// Converts plain text pin to encrypted pin.
        /// </summary>
        /// <param name="pin">Plain text pin</param>
        /// <param name="personId">base encryption key onto the person id</param>
        /// <returns>Integer</returns>
        static public int encodePIN(int pin, int personId, bool bUseHardCodedSeed)
        {
            int encodedPin = 0;
            // Only one- to nine-digit values are encoded; zero, negatives and larger values pass
            // through unchanged, matching the range decodePIN accepts.
            if ((pin > 0) && (pin < 1000000000))
            {
                int ivalueA;                                // symmetric key
                int i1, i2, i3, k1, k2, k3;
                string pinString;
                string[] splitter;

                ivalueA = 497352861;

                // eCS-1002 You can enable/disable this feature at the UI level when the form is built.
                if (!bUseHardCodedSeed)
                    ivalueA = personId;      // base encryption key onto the person id

                // For any pin under 10^9, i2 is below 31250, so the recombined result is at most
                // 31999 + 31249*32000 = 999999999, nine digits.
                i1 = pin % 32000;
                i2 = (pin - i1) / 32000;
                i3 = ivalueA % 32000;

                // Each step adds to one part a term built only from the other part and the seed,
                // so the decoder can subtract the same terms in reverse order.
                i1 = (i1 + (i2 + i3) * 387) % 32000;
                i2 = (i2 + ((i1 % 337) * (i1 % 149))) % 31250;
                i1 = (i1 + ((i2 % 417) * (i2 % 253))) % 32000;

                encodedPin = i1 + i2 * 32000;

                pinString = String.Format("{0:D9}", encodedPin);
                char[] chdigits = pinString.ToCharArray(0, 9);
                // Summing the three numbers yields digits d0 d3 d6 d1 d4 d7 d2 d5 d8, a 3x3
                // transpose; e.g. 123456789 becomes 147258369.
                pinString = String.Format("{0}00{1}00{2}00,0{3}00{4}00{5}0,00{6}00{7}00{8}",
                            chdigits[0], chdigits[1], chdigits[2], chdigits[3], chdigits[4], chdigits[5], chdigits[6], chdigits[7], chdigits[8]);
                splitter = pinString.Split(',');
                encodedPin = int.Parse(splitter[0]) + int.Parse(splitter[1]) + int.Parse(splitter[2]);
            }
            else
            {
                encodedPin = pin;
            }
            return encodedPin;
        }

        /// <summary>
        /// Decoding encoded pin to plain key pin.
        /// </summary>
        /// <param name="id">generally, this is the personId</param>
        /// <param name="pin">Encoded pin</param>
        /// <param name="pinLength">Pin Length</param>
        /// <returns>Integer</returns>
        static public int decodePIN(int id, int pin, int pinLength, bool bUseHardCodedSeed)
        {
            int sPIN = pin;
            int maxPIN = 999;

            if ((sPIN > 0) && (pin < 1000000000))    // unencoded pin number range
            {
                // Runs only for in-range pins; maxPIN keeps its default of 999 for length 3.
                if (pinLength < 3 || pinLength > 9)
                    throw new Exception("Invalid PIN Size");

                switch (pinLength)
                {
                    case 4:
                        maxPIN = 9999;
                        break;

                    case 5:
                        maxPIN = 99999;
                        break;

                    case 6:
                        maxPIN = 999999;
                        break;

                    case 7:
                        maxPIN = 9999999;
                        break;

                    case 8:
                        maxPIN = 99999999;
                        break;

                    case 9:
                        maxPIN = 999999999;
                        break;
                }

                int[] pin_val, pinarray;
                int i1, i2, i3, s3;

                pin_val = new int[9];
                for (int i = 0; i < 9; i++)
                {
                    // Nine digits, most significant first, with zero padding for short values.
                    pin_val[8 - i] = sPIN % 10;
                    sPIN /= 10;
                }
                pinarray = new int[9];
                // Applies the same transpose, which is its own inverse: 147258369 maps back to
                // 123456789.
                pinarray[0] = int.Parse(pin_val[0].ToString());
                pinarray[3] = int.Parse(pin_val[1].ToString());
                pinarray[6] = int.Parse(pin_val[2].ToString());
                pinarray[1] = int.Parse(pin_val[3].ToString());
                pinarray[4] = int.Parse(pin_val[4].ToString());
                pinarray[7] = int.Parse(pin_val[5].ToString());
                pinarray[2] = int.Parse(pin_val[6].ToString());
                pinarray[5] = int.Parse(pin_val[7].ToString());
                pinarray[8] = int.Parse(pin_val[8].ToString());
                sPIN = 0;
                for (int i = 0; i < 9; i++)
                {
                    sPIN = (sPIN * 10) + pinarray[i];
                }

                i1 = sPIN % 32000;
                i2 = (sPIN - i1) / 32000;
                i3 = id % 32000;

                // 497352861 % 32000 is also 8861, so this matches the encoder's hard-coded seed.
                if (bUseHardCodedSeed)
                    i3 = 8861;  // NOTE: this number could change. Use this if you want hard-coded seed

                // C# % keeps the dividend's sign, so a negative remainder is shifted back into
                // range.
                i1 = (i1 - ((i2 % 417) * (i2 % 253))) % 32000;
                if (i1 < 0) i1 += 32000;
                i2 = (i2 - ((i1 % 337) * (i1 % 149))) % 31250;
                if (i2 < 0) i2 += 31250;
                i1 = (i1 - (i2 + i3) * 387) % 32000;
                if (i1 < 0) i1 += 32000;

                s3 = i1 + i2 * 32000;
                // With a person-id seed, a result above maxPIN yields 0; hard-coded-seed results
                // skip this check.
                if (!bUseHardCodedSeed && s3 > maxPIN)
                    sPIN = 0;
                else
                    sPIN = s3;
            }

            return sPIN;
        }

        public class RandomSized : Random
        {
            public RandomSized(int seed)
                : base(seed)
            { }

            public override int Next(int digits)
            {
                int value = this.Next();
                int retVal;
                // Digit count of value, e.g. 12345678 gives Log10 about 7.09, so 8.
                int valuedDigits = ((int)Math.Log10(value)) + 1;
                if (digits > valuedDigits)
                {
                    // Shifts value left and fills the new low digits from Next() % (10^k - 1):
                    // value 12345678 with digits 9 gives 123456780 to 123456788.
                    retVal = (int)(value * Math.Pow(10, digits - valuedDigits)) + (this.Next() % ((int)(Math.Pow(10, digits - valuedDigits)) - 1));
                }
                else if (digits == valuedDigits)
                {
                    retVal = value;
                }
                else
                {
                    // Drops low digits: 123456789 with digits 4 gives 1234.
                    retVal = (int)(value / Math.Pow(10, valuedDigits - digits));
                }
                return retVal;
            }
        }
    }
}
