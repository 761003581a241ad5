/*
 * Converts between QueryObjectKey and Guid for component-model lookups: a Guid becomes a GUID-type
 * key whose name is the Guid's text, and a key can be turned back into its Guid or its display
 * string.
 */
using System;
using System.ComponentModel;

namespace LanneDex.CrossFire.Common.Shared
{
    public class QueryObjectKeyConverter : TypeConverter
    {
        public QueryObjectKeyConverter()
        {
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // String is not an accepted source, so CriteriaExpression.Evaluate(string) cannot
            // build a key from text.
            return (sourceType.Equals(typeof(QueryObjectKey)) || sourceType.Equals(typeof(Guid)));
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType.Equals(typeof(Guid)) || destinationType.Equals(typeof(string)));
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Any source other than a Guid, including a QueryObjectKey, yields null.
            QueryObjectKey returnValue = null;
            if (value is Guid)
            {
                returnValue = new QueryObjectKey();
                returnValue.Guid = (Guid)value;
                returnValue.Name = value.ToString();
                returnValue.QueryType = QueryObjectType.GUID;
            }
            return returnValue;
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // A null value is returned as null for every destination type.
            if (value != null)
            {
                if (destinationType == typeof(Guid))
                    value = ((QueryObjectKey)value).Guid;
                else if (destinationType == typeof(string))
                    value = value.ToString();
                else
                    value = base.ConvertTo(context, culture, value, destinationType);
            }
            return value;
        }
    }
}
