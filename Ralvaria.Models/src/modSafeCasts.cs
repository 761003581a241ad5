/*
 * Static helpers that turn database or object values into typed values without throwing: each
 * checks for DBNull (some also for null), attempts a Visual Basic runtime conversion, and falls
 * back to a default when the value is missing or the conversion fails. The model classes' Fill
 * methods use them to read DataRow columns, usually with INVALID_ID as the default for ids.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace Ralvaria.Models
{
    internal static class modSafeCasts
    {
        /// <summary>
        /// INVALID_ID (-1) is the default id returned for null or unparseable values.
        /// </summary>
        public const int INVALID_ID = -1;

        public static int NullToInt(object vArg, int bDefault = INVALID_ID)
        {
            return NullToInteger(vArg, bDefault);
        }

        public static string NullToString(object vArg, string sDefault = "")
        {
            string sValue = sDefault;
            if (vArg == DBNull.Value || vArg == null)
            {
                sValue = sDefault;
            }
            else
            {
                try
                {
                    // Conversions.ToString applies Visual Basic formatting, e.g. the integer 5
                    // gives "5"; any conversion exception leaves sDefault in place.
                    sValue = Conversions.ToString(vArg);
                }
                catch (Exception ex)
                {
                }
            }
            return sValue;
        }

        public static int NullToInteger(object Value, int iDefault = INVALID_ID)
        {
            int Convert = iDefault;

            try
            {
                if (!(Information.IsDBNull(Value) | (Value == null)))
                {
                    // The value is turned into text and then parsed as an int, so "42" and 42 both
                    // give 42, while "4.5", "abc" or a number beyond the Int32 range give
                    // iDefault.
                    if (!int.TryParse(Conversions.ToString(Value), out Convert))
                    {
                        Convert = iDefault;
                    }
                }
            }
            catch (Exception e)
            {
                Convert = iDefault;
            }

            return Convert;
        }

        public static double NullToDouble(object Value, double dDefault = 0)
        {
            double dbl = dDefault;
            try
            {
                if (!Information.IsDBNull(Value))
                {
                    // Conversion.Val reads only the leading numeric part of the text, so "12abc"
                    // gives 12 rather than the default.
                    dbl = Conversion.Val(Value);
                }
            }
            catch (Exception ex)
            {
            }
            return dbl;
        }

        public static DateTime NullToDate(object Value)
        {
            // A DBNull or unconvertible value returns this fixed default rather than
            // DateTime.MinValue, which NullToNothingDate returns instead.
            DateTime dt = new DateTime(1970, 1, 1);
            try
            {
                if (!Information.IsDBNull(Value))
                {
                    dt = Conversions.ToDate(Value);
                }
            }
            catch (Exception ex)
            {
            }
            return dt;
        }

        public static DateTime NullToNothingDate(object Value)
        {
            DateTime dt = DateTime.MinValue;
            try
            {
                if (!Information.IsDBNull(Value))
                {
                    dt = Conversions.ToDate(Value);
                }
            }
            catch (Exception ex)
            {
            }
            return dt;
        }

        public static DateTime? NullableToDate(object Value)
        {
            DateTime dt;
            // Missing and unconvertible values both come back as DateTime.MinValue, so the
            // nullable result is never null.
            if (Value == DBNull.Value | Value == null)
            {
                dt = DateTime.MinValue;
            }
            else
            {
                try
                {
                    dt = Conversions.ToDate(Value);
                }
                catch (Exception ex)
                {
                    dt = DateTime.MinValue;
                }
            }
            return dt;
        }

        /// <summary>
        /// Like NullToBoolean, but a null or unconvertible value gives bDefault.
        /// </summary>
        public static bool NullToBool(object Value, bool bDefault)
        {
            if (Value == null || Information.IsDBNull(Value))
                return bDefault;
            try
            {
                return Conversions.ToBoolean(Value);
            }
            catch (Exception)
            {
                return bDefault;
            }
        }

        public static bool NullToBoolean(object Value)
        {
            // Returns false for DBNull or for any value Conversions.ToBoolean rejects, e.g. "abc";
            // NullToBool is the variant to use when a different default is needed.
            bool bln = false;
            try
            {
                if (!Information.IsDBNull(Value))
                {
                    bln = Conversions.ToBoolean(Value);
                }
            }
            catch (Exception ex)
            {
            }
            return bln;
        }
    }
}
