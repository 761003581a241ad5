using System;
using System.Globalization;
using System.Text;

namespace LanneDex.Shared.LdapImport.Api
{
    /// <summary>
    ///     This class holds a number of helper functions 
    /// </summary>
    public static class LdapUtilities
    {
        /// <summary>
        ///     Converts an LDAP string to the date based string as defined in the
        ///     active directory search filter syntax.
        /// </summary>
        /// 
        /// <remarks>
        ///     <para>
        ///         In Active Directory, GeneralizedTime is a string representation of
        ///         Coordinated Universal Time (UTC) and local time offset, which is
        ///         represented using Greenwich Mean Time (GMT).
        ///         Consider the following example: 20050630143341.0-0500 where YYYYMMDDHHMMSS.t+-ZZzz
        ///         <ul>
        ///             <li>YYYY Year between 1601 and 30827.</li>
        ///             <li>MM The month of the year (from 01 to 12).</li>
        ///             <li>DD The day of the month (from 01 to 31).</li>
        ///             <li>HH The hour of the day (from 00 to 23).</li>
        ///             <li>MM The minute of the hour (from 00 to 59).</li>
        ///             <li>SS The second of the minute (from 00 to 59).</li>
        ///             <li>The decimal point is one of two characters, the decimal point (“.”) or the 
        ///             comma (“,”). T Specifies that this is a time value.</li>
        ///             <li>T Specifies that this is a time value.</li>
        ///             <li>- Indicates that the time zone is behind UTC (universal coordinated time)</li>
        ///             <li>ZZ The time zone hours displacement (from 00 to 23).</li>
        ///             <li>zz The time zone minutes displacement (from 00 to 59).</li>
        ///         </ul>
        ///         Specifying seconds (SS) is required and decimals are optional. When no decimal 
        ///         appears, the decimal point must also be omitted. All decimal fractions that are not
        ///         zero are accurate to about 38 microseconds (µs). Times are clocked in hours independent
        ///         of time zone.
        ///     </para>
        /// </remarks>
        /// 
        /// <param name="fromLdap">
        ///     An LDAP string containing the date and time value
        /// </param>
        /// <param name="cultureInfo">
        ///     A culture-specific format provider used to format the result.
        ///     Using the InvariantCulture
        ///     if the data needs to be transferred from a computer system with different language and
        ///     region settings.
        /// </param>
        /// 
        /// <returns>
        ///     A valid date string based on the LDAP syntax, or a null if the LDAP string is null.
        /// </returns>
        public static String ConvertDateTimeFromLdap(String fromLdap, CultureInfo cultureInfo)
        {
            String resultText = null;
            String parse;
            String format = "";
            int from = 0;
            DateTime result = new DateTime(0);

            //null and empty checks to begin with
            if (fromLdap == null) return null;
            // A null input gives null and an empty input gives "". Every other failure is returned
            // as text containing "Invalid", not thrown.
            if (!(fromLdap.Length > 0))
            {
                resultText = "";
                return resultText;
            }

            //Minimum size is 14 at the beginning {yyyy mm dd hh mm ss}
            int to = fromLdap.IndexOfAny(new Char[] { '-', '+', '.', ',', 'Z', 'z' });
            // "to" is the length of the leading digits before any fraction, zone sign or Z. For
            // example, "20050630143341.0Z" gives 14.
            if (to < 0) to = fromLdap.Length;

            if (to >= 14)
            {
                // With 14 or more leading characters the year has four digits, and the first 14
                // characters are parsed.
                format = "yyyyMMddHHmmss";
                from = 14;
            }
            else if (to >= 10)
            {//allows us to handle times in this format yyMMddHHmmss
                // With 10 to 13 leading characters the first 12 are taken as a two-digit-year
                // time. For example, "050630143341Z" parses "050630143341".
                format = "yyMMddHHmmss";
                from = 12;
            }
            else
            { //leeway given to allow atleast a two digit number be considered the date/time - this is for backwards compatibility
                // With fewer than 10 leading characters nothing is parsed. A one-character input
                // returns just "Invalid Date/time" without echoing itself.
                resultText = "Invalid Date/time";
                if (fromLdap.Length > 1)
                    resultText += ": " + fromLdap;
            }
            //now do the conversion
            if (format.Length > 0)
            {
                parse = fromLdap.Substring(0, Math.Min(from, fromLdap.Length));
                if (fromLdap.EndsWith("Z", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        // Fractions and the zone are cut off by parse. For example,
                        // "20050630143341.0Z" becomes 30 June 2005 14:33:41 UTC.
                        result = DateTime.ParseExact(parse, format,
                            CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                        resultText = result.ToString("F", cultureInfo);  //F = LongDateString + LongTimeString
                    }
                    catch (FormatException)
                    {   //Missmatch between entered format, and static format specified. Invalid time given.
                        resultText = "InvalidLdapDate: " + fromLdap;
                    }
                }
                else
                {
                    int plushours = fromLdap.IndexOfAny(new Char[] { '+' });
                    int minushours = fromLdap.IndexOfAny(new Char[] { '-' });
                    try
                    {
                        // With a + or - anywhere in the string, the truncated part followed by the
                        // text from the first sign onward is parsed with a trailing zzz offset. Without
                        // one, the digits are read as local time and converted to UTC.
                        if (plushours >= 0 || minushours >= 0)
                            result = DateTime.ParseExact(parse + fromLdap.Substring(fromLdap.IndexOfAny(new Char[] { '+', '-' })), format + "zzz",
                                CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                        else
                            result = DateTime.ParseExact(parse, format,
                                CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeLocal);

                        resultText = result.ToString("F", cultureInfo);  //F = LongDateString + LongTimeString
                    }
                    catch (FormatException)
                    {   //Missmatch between entered format, and static format specified. Invalid time given.
                        resultText = "InvalidLdapDate: " + fromLdap;
                    }
                }
            }

            // Two-digit years are moved into a window from 1950 to 2049, independent of the
            // calendar's own two-digit year rule. For example, a year parsed as 1935 becomes 2035,
            // and one parsed as 2060 becomes 1960.
            if ((format == "yyMMddHHmmss") && (!resultText.Contains("Invalid")) && (result.Ticks != 0))
            {
                //
                // trap for rolling years without a century
                //

                int ctime = result.Year / 100;

                int yrsall = result.Year - (ctime * 100);
                if ((ctime == 20) && (yrsall >= 50))
                {
                    result = result.AddYears(-100);
                }
                else if ((ctime == 19) && (yrsall <= 49))
                {
                    result = result.AddYears(100);
                }
                else
                {
                    // A year already in the window keeps the string produced above.
                    return resultText;
                }

                try
                {
                    resultText = result.ToString("F", cultureInfo);  //F = LongDateString + LongTimeString
                }
                catch (FormatException)
                {   //Missmatch between entered format, and static format specified. Invalid time given.
                    resultText = "InvalidLdapDate: " + fromLdap;
                }
                return resultText;
            }

            return resultText;
        }

        /// <param name="start">
        ///     starting index of what is being hashed
        /// </param>
        /// <param name="length">
        ///     one past the end of the last character
        /// </param>
        /// 
        /// <returns>
        ///   fnv based hash value
        /// </returns>
        public static ulong Hash_FNV1_orA(byte[] bytes, int start = 0, int length = 0, bool useAlternative = true)
        {
            const ulong FNV_64_INIT = 14695981039346656037UL;
            const ulong FNV_64_PRIME = 1099511628211ul;

            ulong hval = FNV_64_INIT;

            // A length of 0 or less means the whole array. "length" is the exclusive end index,
            // not a count, so the bytes hashed run from start up to length.
            if (length <= 0)
            {
                length = bytes.Length;
            }
            // When true, each byte is XORed in before the multiply (FNV-1a); otherwise it is
            // multiplied first (FNV-1). The 64-bit multiply wraps, as arithmetic is unchecked by
            // default.
            if (useAlternative)
            {
                for (int i = start; i < length; i++)
                {
                    hval ^= bytes[i];
                    hval *= FNV_64_PRIME;
                }
            }
            else
            {
                for (int i = start; i < length; i++)
                {
                    hval *= FNV_64_PRIME;
                    hval ^= bytes[i];
                }
            }

            return hval;
        }

        /// <summary>
        ///     performs a FNV like checksum that returns a 128 bit value from
        ///     the input bytes.
        /// </summary>
        /// 
        /// <param name="bytes">
        ///     The bytes to compute a 128-bit checksum on
        /// </param>
        /// 
        /// <returns>
        ///     128-bit checksum
        /// </returns>
        public static byte[] FnvBased128BitHash(byte[] bytes)
        {
            //
            // split the input bytes in half, hash the first half with fnv-1a and the
            // second half with fnv-1 - compress to the return short
            //
            int middle = bytes.Length / 2;
            // Bytes [0, middle) are hashed with FNV-1a and [middle, end) with FNV-1. For a 10-byte
            // input these are bytes 0-4 and 5-9.
            ulong vFnv1a = Hash_FNV1_orA(bytes, 0, middle);
            // For a 1-byte input, middle is 0 and the first call then hashes the whole array, so
            // both halves cover that one byte.
            ulong vFnv1 = Hash_FNV1_orA(bytes, middle, bytes.Length, false);
            byte[] res = new byte[16];

            // BitConverter uses the machine's byte order (little-endian on x86 and x64), so the
            // byte layout of the result depends on the platform.
            byte[] farray = BitConverter.GetBytes(vFnv1a);
            byte[] larray = BitConverter.GetBytes(vFnv1);

            //
            // use the first 64-bits of fnv-1a and the second 64-bits of fnv-1 for the 
            // 128 bits needed for the Medium Checksum
            // 
            Array.Copy(farray, 0, res, 0, 8);
            Array.Copy(larray, 0, res, 8, 8);

            return res;
        }
    }
}
