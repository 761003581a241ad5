using System;
using System.Globalization;
using System.Numerics;

namespace LanneDex.NextGen.Common.Shared
{
    /// <summary>
    /// Checks of the integer values that operators type into the edit screens: a decimal number, or
    /// a hexadecimal one written with a 0x prefix, that must fit a 32-bit or a 64-bit integer.
    /// </summary>
    public static class NextGenUtilities
    {
        /// <summary>
        /// What the check of a typed integer found.
        /// </summary>
        public enum IntegerValidationResult
        {
            Valid,
            Null,
            InvalidInteger,
            InvalidHex,
            Overflow
        }

        /// <summary>
        /// The result of a check, with the value when it is valid.
        /// </summary>
        public class IntegerValidation
        {
            public IntegerValidation(IntegerValidationResult validationResult, long value)
            {
                ValidationResult = validationResult;
                Value = value;
            }

            public IntegerValidationResult ValidationResult { get; private set; }

            public long Value { get; private set; }
        }

        public static IntegerValidation ValidateInt32Value(string text)
        {
            return Validate(text, int.MinValue, int.MaxValue, uint.MaxValue);
        }

        public static IntegerValidation ValidateInt64Value(string text)
        {
            return Validate(text, long.MinValue, long.MaxValue, ulong.MaxValue);
        }

        /// <summary>
        /// A hexadecimal value may use the whole unsigned range of the type (0xFFFFFFFF is -1 for
        /// 32 bits), as a hexadecimal literal of that type does.
        /// </summary>
        private static IntegerValidation Validate(string text, long minValue, long maxValue, ulong maxHexValue)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return new IntegerValidation(IntegerValidationResult.Null, 0);
            }
            text = text.Trim();
            BigInteger value;
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                string digits = text.Substring(2);
                if (digits.Length == 0 || !BigInteger.TryParse("0" + digits, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
                {
                    return new IntegerValidation(IntegerValidationResult.InvalidHex, 0);
                }
                if (value > maxHexValue)
                {
                    return new IntegerValidation(IntegerValidationResult.Overflow, 0);
                }
                // bits above the type's sign bit wrap, as in an unchecked cast
                long signed = value > maxValue ? (long)(value - maxHexValue - 1) : (long)value;
                return new IntegerValidation(IntegerValidationResult.Valid, signed);
            }
            if (!BigInteger.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
            {
                return new IntegerValidation(IntegerValidationResult.InvalidInteger, 0);
            }
            if (value < minValue || value > maxValue)
            {
                return new IntegerValidation(IntegerValidationResult.Overflow, 0);
            }
            return new IntegerValidation(IntegerValidationResult.Valid, (long)value);
        }
    }
}
