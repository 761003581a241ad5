/*
 * Converts DateTimeUTC values to and from DateTime and strings for TypeDescriptor-based callers,
 * and DateTimeUTC attaches it through its TypeConverter attribute. Values are held in UTC, while
 * string output is in local time, so text shown to users is local and parsed text is moved back to
 * UTC.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing.Design;


namespace LanneDex.CrossFire.Common.Shared
{
    public class DateTimeUTCConverter : TypeConverter
    {

        public DateTimeUTCConverter()
        {
        }


        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType.Equals(typeof(DateTime)) || sourceType.Equals(typeof(String)) || base.CanConvertFrom(context, sourceType);
        }


        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType.Equals(typeof(DateTime)) || destinationType.Equals(typeof(String)) || base.CanConvertTo(context, destinationType);
        }


        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // A null value is returned as null without conversion.
            if (value != null)
            {
                if (value is DateTime)
                {
                    value =(DateTimeUTC)((DateTime)value);
                }
                else if (value is String)
                {
                    // Parsing uses the given culture, and a string without zone information is
                    // read as local time before being moved to UTC.
                    value = (DateTimeUTC) DateTime.Parse((String)value, culture).ToUniversalTime();
                }
                else
                {
                    value = base.ConvertFrom(context, culture, value);
                }
            }
            return value;
        }


        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value != null)
            {
                if (destinationType == typeof(DateTime))
                {
                    value = (DateTime) (DateTimeUTC)value;
                }
                else if (destinationType == typeof(String))
                {
                    // The unboxing cast requires value to be a boxed DateTimeUTC, and any other
                    // type throws InvalidCastException.
                    DateTime dt = (DateTime)(DateTimeUTC)value;
                    dt = dt.ToLocalTime();
                    // The "g" pattern keeps only hours and minutes, so 10:15:42 becomes 10:15 and
                    // a string round trip loses the seconds.
                    value = dt.ToString("g", culture);
                }
                else
                {
                    value = base.ConvertTo(context, culture, value, destinationType);
                }
            }
            return value;
        }

    }
}
