namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.Collections;

    /// <summary>
    /// Class to test password strength.
    /// </summary>
    public static class PasswordBrawn
    {
        /// <summary>
        /// Returns a score for the stongness of the password.
        /// </summary>
        /// <param name="passWord">new password entered by user.</param>
        /// <returns>score for the strugness of the password</returns>
        public static int GetPasswordBrawniness(string passWord)
        {
            // Scoring values.
            int iNScorePassUpLets = 0;
            int iNScorePassLowLets = 0;
            int iNScorePassNums = 0;
            int iNScorePassMidNum = 0;
            int iNScorePassMidChar = 0;
            // The repeat counters start at 1, not 0, so the first repeat already makes them exceed
            // 1 and triggers the n*(n-1) penalty below; for example, two repeats give 3*2 = 6
            // points off.
            int iNScorePassRepChar = 1;
            int iNScorePassRepPcChar = 1;
            int iNScorePassSeqChar = 0;
            int iNScorePassSeqNums = 0;
            int iNScoreConsecUpLets = 0;
            int iNScoreConsecLowLets = 0;
            int iNScoreConsecNums = 0;
            int iCharacterTypeChangeCount = 0;
            // This also starts at 1; the value used in scoring is always one less than it.
            int iCharacterTypeChangeScore = 1;
            int iPasswordContainsDigitAndCharAndSymbol = 0;      //Bonus for Digits, characters and symbols in password.
            Hashtable objRepeatChar = new Hashtable();
            Hashtable objRepeatNum = new Hashtable();
            string sAlphabet = "abcdefghijklmnopqrstuvwxyz";     //Used for finding sequences of alphabets in the password.
            // The string ends in an extra "0", so the six windows are "012" to "567"; "678", "789"
            // and "890" are never checked.
            string sDigits = "01234567890";                //Used for finding sequences of digits in the password.
            int iNumSetSize = 6;
            int iScore;
            int iScoreConsecPassChar = 0;
            int i;

            //Loop through each character of the Password.
            foreach (char temp in passWord.ToCharArray())
            {
                // Considering Digit count and consecutive digits to setup score.
                // If it is digit it can not be uppercae or lowercase can not be symbol or punctuation
                if (char.IsDigit(temp))
                {
                    iNScorePassNums++;
                    // The type-change marker means 0 for a symbol or punctuation, 1 for uppercase,
                    // 2 for lowercase and 3 for a digit; any other character leaves it unchanged.
                    if (iCharacterTypeChangeCount == 3)
                    {
                        // previous character was a digit as well
                        iNScoreConsecNums++;
                    }

                    // 3 marks a digit as the last character type
                    iCharacterTypeChangeCount = 3;
                }

                if (char.IsUpper(temp))
                {
                    iNScorePassUpLets++;
                    if (iCharacterTypeChangeCount == 1)
                    {
                        // previous character was an uppercase letter as well
                        iNScoreConsecUpLets++;
                    }

                    iCharacterTypeChangeCount = 1;
                }

                if (char.IsDigit(temp))
                {
                    // Digits and letters are counted for repeats in separate tables, and each has
                    // its own penalty.
                    if (objRepeatNum.Contains(temp))
                    {
                        // meaning this digit had been repeated
                        iNScorePassRepChar++;
                    }
                    else
                    {
                        objRepeatNum.Add(temp, 0);
                    }
                }

                // Considering char and repeated char to setup score.
                if (char.IsLower(temp))
                {
                    iNScorePassLowLets++;
                    if (iCharacterTypeChangeCount == 2)
                    {
                        // previous character was a lowercase letter as well
                        iNScoreConsecLowLets++;
                    }

                    iCharacterTypeChangeCount = 2;
                }

                if (char.IsSymbol(temp) || char.IsPunctuation(temp))
                {
                    // Despite its name, this counts symbols and punctuation, and each one adds 6
                    // points.
                    iNScorePassMidNum++;
                    iCharacterTypeChangeCount = 0;
                }

                if (char.IsLetter(temp))
                {
                    // letters are counted case-insensitively
                    if (objRepeatChar.Contains(char.ToLower(temp)))
                    {
                        // meaning this letter had been repeated
                        iNScorePassRepPcChar++;
                    }
                    else
                    {
                        objRepeatChar.Add(char.ToLower(temp), 0);
                    }

                    // This records how many digits or symbols followed a letter, and it is only
                    // updated when a letter arrives, so trailing digits after the last letter do
                    // not count.
                    if (iCharacterTypeChangeScore > 1)
                    {
                        iNScorePassMidChar = iCharacterTypeChangeScore - 1;
                    }
                }

                // Count digits and symbols that follow a letter.
                if (iNScorePassUpLets > 0 || iNScorePassLowLets > 0)
                {
                    // Punctuation does not count here, only digits and symbols.
                    if (char.IsDigit(temp) || char.IsSymbol(temp))
                    {
                        iCharacterTypeChangeScore++;
                    }
                }
            }

            // Check Alphabetical and Digit sequences.
            for (i = 0; i < 23; i++)
            {
                //Sequence of three alphabets in the same order is penalised.
                string sFwd = sAlphabet.Substring(i, 3);
                string sRev = MakeItReverse(sFwd);

                // Each window adds at most once, however often it appears. For example, "abcd"
                // contains "abc" and "bcd", so 2 * 3 = 6 points come off.
                if ((passWord.ToLower().IndexOf(sFwd) != -1) || (passWord.ToLower().IndexOf(sRev) != -1))
                {
                    iScoreConsecPassChar++;
                    iNScorePassSeqChar++;
                }
            }

            // iNumSetSize serves both as this loop bound and as the minimum length for the bonus
            // below.
            for (i = 0; i < iNumSetSize; i++)
            {
                //Sequence of three digits in the same order is penalised.
                string sFwd = sDigits.Substring(i, 3);
                string sRev = MakeItReverse(sFwd);
                if ((passWord.ToLower().IndexOf(sFwd) != -1) || (passWord.ToLower().IndexOf(sRev) != -1))
                {
                    iScoreConsecPassChar++;
                    iNScorePassSeqNums++;
                }
            }

            // Start scoring according to the scoring mechanism.
            iScore = 4 * passWord.Length;     //Add 4 for every character in the Password.

            // If any uppercase characters are there, and charcters in the password are not same as uppercase letters,
            // add (number of characters in password - number of uppercase letters) * 2 for each.
            if (iNScorePassUpLets > 0)
            {
                iScore += (passWord.Length - iNScorePassUpLets) * 2;
            }

            // If any lowercase characters are there, and charcters in the password are not same as lowercase letters,
            // add (number of characters in password - number of lowercase letters) * 2 for each.
            if (iNScorePassLowLets > 0)
            {
                iScore += (passWord.Length - iNScorePassLowLets) * 2;
            }

            // If any digits are there in the password, add fourtimes digit count to the score.
            iScore += iNScorePassNums * 4;
            iScore += iNScorePassMidNum * 6;
            iScore += iNScorePassMidChar * 2;

            // Bonus for Digits, characters and symbols in password
            iPasswordContainsDigitAndCharAndSymbol = 0;

            // This password is at least as long as the set size
            if (passWord.Length >= iNumSetSize)
            {
                iPasswordContainsDigitAndCharAndSymbol++;
            }

            // If this password contains uppercase character
            if (iNScorePassUpLets > 0)
            {
                iPasswordContainsDigitAndCharAndSymbol++;
            }

            // if lowercase character is there, increment by one.
            if (iNScorePassLowLets > 0)
            {
                iPasswordContainsDigitAndCharAndSymbol++;
            }

            // If digits are there, increment by one.
            if (iNScorePassNums > 0)
            {
                iPasswordContainsDigitAndCharAndSymbol++;
            }

            // If other characters bedides digits, i.e. symbol and punctution, then increment by one.
            if (iNScorePassMidNum > 0)
            {
                iPasswordContainsDigitAndCharAndSymbol++;
            }

            // If thre are digits, chararcters and symbols, and if they are more than three, increment by two times.
            if (iPasswordContainsDigitAndCharAndSymbol > 3)
            {
                iScore += iPasswordContainsDigitAndCharAndSymbol * 2;
            }

            // if there are no digits  and no symbols
            // Substract password length times.
            if (iNScorePassNums == 0 && iNScorePassMidNum == 0)
            {
                iScore -= passWord.Length;
            }

            // If password have digits as many as the length, Substract
            // password length time.
            if (iNScorePassNums == passWord.Length)
            {
                // A password of digits only loses its length both here and in neither of the
                // earlier cases; with no symbols it does not hit the no-digits-no-symbols rule
                // above, since it has digits.
                iScore -= passWord.Length;
            }

            // Repeated characters are more than 1
            // substract (number of repeats) * (number of repeats - 1)
            if (iNScorePassRepChar > 1)
            {
                iScore -= iNScorePassRepChar * (iNScorePassRepChar - 1);
            }

            if (iNScorePassRepPcChar > 1)
            {
                iScore -= iNScorePassRepPcChar * (iNScorePassRepPcChar - 1);
            }

            // Substract twice for every consecutive upper, lower or digit character,
            // and three times for every alphabet or digit sequence.
            iScore -= iNScoreConsecUpLets * 2;
            iScore -= iNScoreConsecLowLets * 2;
            iScore -= iNScoreConsecNums * 2;
            iScore -= iNScorePassSeqChar * 3;
            iScore -= iNScorePassSeqNums * 3;
            // The result is clamped to the range 0 to 100. An empty string scores 0, while a null
            // passWord throws at ToCharArray.
            if (iScore >= 0)
            {
                if (iScore <= 100)
                {
                    return iScore;
                }

                return 100;
            }

            return 0;
        }

        /// <summary>
        /// Provides reverse of the string provide
        /// </summary>
        /// <param name="str">string to reverse</param>
        /// <returns>Reversed String</returns>
        private static string MakeItReverse(string str)
        {
            string sReverseStr = string.Empty;

            for (int i = 0; i < str.Length; i++)
            {
                // Each character is put in front of those already reversed, so "abc" becomes
                // "cba".
                sReverseStr = str[i].ToString() + sReverseStr;
            }

            return sReverseStr;
        }
    }
}
