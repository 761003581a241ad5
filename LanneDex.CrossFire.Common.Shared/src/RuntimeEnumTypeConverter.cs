/*
 * Converts a RuntimeEnum to another RuntimeEnum type by creating the destination through its
 * parameterless constructor and copying Name. Other destinations and null values go to
 * TypeConverter. A value that is not a RuntimeEnum makes the cast throw.
 */
using System;
using System.ComponentModel;
using System.Globalization;


namespace LanneDex.CrossFire.Common.Shared
{
  internal class RuntimeEnumTypeConverter : TypeConverter
  {
    public override Boolean CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
      return (RuntimeEnum.IsRuntimeEnum(destinationType) || base.CanConvertTo(context, destinationType));
    }


    public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
                                     Type destinationType)
    {
      if (RuntimeEnum.IsRuntimeEnum(destinationType) && value != null)
      {
        RuntimeEnum result = Activator.CreateInstance(destinationType) as RuntimeEnum;
        result.Name = ((RuntimeEnum) value).Name;
        return result;
      }
      return base.ConvertTo(context, culture, value, destinationType);
    }
  }
}
