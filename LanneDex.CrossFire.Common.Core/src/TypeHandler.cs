using System;
using System.ComponentModel;
using System.Globalization;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// Conversions of loosely typed values (grid cells, settings) to the types callers expect.
    /// </summary>
    public static class TypeHandler
    {
        /// <summary>
        /// The value as a T: itself when it is one, parsed (current culture) when it is text,
        /// else converted.
        /// </summary>
        public static T ParsePrimitiveType<T>(object value)
        {
            if (value is T)
            {
                return (T)value;
            }
            var text = value as string;
            if (text != null)
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, CultureInfo.CurrentCulture, text);
            }
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.CurrentCulture);
        }
    }
}
