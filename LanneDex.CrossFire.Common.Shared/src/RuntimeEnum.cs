/*
 * Generic RuntimeEnum tied to the CLR enum TEnum. The parameterless constructor names the value
 * "Undefined". GetValues makes one constant of the runtime type for each entry Utilities reports.
 * GetTranslatedName ignores its culture and parses Name into TEnum, which throws when Name is not
 * a member.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;


namespace LanneDex.CrossFire.Common.Shared
{
  public class RuntimeEnum<TEnum>: RuntimeEnum
  {
    protected RuntimeEnum() : this("Undefined") {}

    public RuntimeEnum(String name):base(name){}


    public override IEnumerable<RuntimeEnum> GetValues()
    {
      IEnumerable<RuntimeEnum> retVal = Utilities.GetEnumValues(typeof(TEnum), typeof(TEnum),null).
        Select(enumEntry => RuntimeEnum.CreateConstant(GetType(), enumEntry.enumName));

      return retVal;
    }


    public override string GetTranslatedName(CultureInfo cuture)
    {
      return Utilities.GetEnumTranslatedValue((Enum) Enum.Parse(typeof(TEnum), Name));
    }

    public override Type GetEnumType()
    {
      return typeof(TEnum);
    }
  }
}
