/*
 * Two WPF binding value converters. GenericValueConverter turns a bound value into the requested
 * target type by parsing the value's string form for bool and the built-in numeric types, or
 * through the target type's TypeDescriptor converter for any other type. It runs the same logic in
 * both directions. EnumToBooleanConverter maps a value whose integer form is 1 to true and
 * anything else to false. Converting back, it picks the first value of the enum type given to its
 * constructor whose integer is at least 1 (for true) or at most 0 (for false).
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.ComponentModel;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    public class GenericValueConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// The parameter and culture arguments are ignored, so the parse calls below use their own
        /// default number and format handling, not the binding's culture.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value, targetType);
        }

        /// <summary>
        /// Reverse conversion is symmetric: the value is simply parsed again into the source
        /// property's type.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value, targetType);
        }

        #endregion

        /// <summary>
        /// Returns either a value of targetType or Binding.DoNothing, which tells WPF to leave the
        /// other side of the binding unchanged rather than write null or a default.
        /// </summary>
        private object Convert(object value, Type targetType)
        {
            if (value == null)
            {
                return Binding.DoNothing;
            }

            // Each branch parses value.ToString(), so a boxed 5 and the string "5" convert alike.
            // A failed parse, such as "3.5" for int or "1" for bool, falls through to DoNothing.
            if (targetType == typeof(bool))
            {
                var temp = false;
                if (bool.TryParse(value.ToString(), out temp))
                {
                    return temp;
                }
            }
            else if (targetType == typeof(int))
            {
                var temp = 0;
                if (int.TryParse(value.ToString(), out temp))
                {
                    return temp;
                }
            }
            else if (targetType == typeof(short))
            {
                var temp = short.MinValue;
                if (short.TryParse(value.ToString(), out temp))
                {
                    return temp;
                }
            }
            else if (targetType == typeof(long))
            {
                var temp = long.MinValue;
                if (long.TryParse(value.ToString(), out temp))
                {
                    return temp;
                }
            }
            else if (targetType == typeof(uint))
            {
                var temp = uint.MinValue;
                if (uint.TryParse(value.ToString(), out temp))
                {
                    return temp;
                }
            }
            else if (targetType == typeof(ushort))
            {
                var temp = ushort.MinValue;
                if (ushort.TryParse(value.ToString(), out temp))
                {
                    return temp;
                }
            }
            else if (targetType == typeof(ulong))
            {
                var temp = ulong.MinValue;
                if (ulong.TryParse(value.ToString(), out temp))
                {
                    return temp;
                }
            }
            else if (targetType == typeof(double))
            {
                var temp = 0.0;
                if (double.TryParse(value.ToString(), out temp))
                {
                    return temp;
                }
            }
            else if (targetType == typeof(float))
            {
                var temp = 0.0f;
                if (float.TryParse(value.ToString(), out temp))
                {
                    return temp;
                }
            }
            else if (targetType == typeof(decimal))
            {
                var temp = 0m;
                if (decimal.TryParse(value.ToString(), out temp))
                {
                    return temp;
                }
            }
            else if (targetType == typeof(sbyte))
            {
                var temp = sbyte.MinValue;
                if (sbyte.TryParse(value.ToString(), out temp))
                {
                    return temp;
                }
            }
            else if (targetType == typeof(byte))
            {
                var temp = byte.MinValue;
                if (byte.TryParse(value.ToString(), out temp))
                {
                    return temp;
                }
            }
            else
            {
                try
                {
                    // Fallback for enums and other types not listed above. A converter that
                    // accepts the value's own type is used directly. Otherwise the value's string
                    // form is offered.
                    var converter = TypeDescriptor.GetConverter(targetType);
                    if (converter != null)
                    {
                        if (converter.CanConvertFrom(value.GetType()))
                        {
                            return converter.ConvertFrom(value);
                        }
                        // Any exception from either ConvertFrom, for example an unknown enum name,
                        // is swallowed by the empty catch, and the method returns DoNothing.
                        return converter.ConvertFrom(value.ToString());
                    }
                }
                catch
                {
                }
            }
            return Binding.DoNothing;
        }
    }

    [ValueConversion(typeof(Enum), typeof(bool))]
    public class EnumToBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Enum type whose values ConvertBack scans. It is set only through the constructor.
        /// </summary>
        Type _enumtype;

        public EnumToBooleanConverter(Type enumType)
        {
            _enumtype = enumType;
        }

        public object Convert(object value, Type targetType, object param, CultureInfo culture)
        {
            bool val = false;

            try
            {
                // The unbox to int throws for values that are not int-backed. The empty catch then
                // leaves val false, as it also does for 0, 2 or -1.
                if (((int)value) == 1)
                {
                    val = true;
                }
                else
                {
                    val = false;
                }
            }
            catch { }

            return val;
        }

        public object ConvertBack(object value, Type targetType, object param, CultureInfo culture)
        {
            // Values are scanned in the order Enum.GetValues returns them, so the first match in
            // that order wins.
            Array values = Enum.GetValues(_enumtype);

            foreach (object enumValue in values)
            {
                // The result is the underlying int, not the enum value itself. For example, with
                // members 0 and 1, true returns 1 and false returns 0.
                if ((bool)value)
                {
                    if (((int)enumValue) >= 1)
                    {
                        return (int)enumValue;
                    }
                }
                else
                {
                    if (((int)enumValue) <= 0)
                    {
                        return (int)enumValue;
                    }
                }
            }
            // Reached when no enum value falls on the requested side of zero, for example true
            // with an enum holding only 0 and negative values.
            return Binding.DoNothing;
        }
    }
}
