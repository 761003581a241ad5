using System;
using System.Collections.Generic;
using System.Globalization;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
    /// <summary>
    /// The members of an enum (or the constants of a runtime enum) as list entries, in the enum's order, each labelled with its
    /// translation from the resources of the type that owns the queried property (as
    /// "EnumName_Member"), else the enum's own translation, else the member's name; a value with
    /// a second name is listed once.
    /// </summary>
    public class EnumDataSource : List<LabeledItem>
    {
        public EnumDataSource(Type enumType, Type resourceOwnerType)
        {
            // A runtime enum (the journal's state and reject codes) lists its constants, each under its translated name.
            if (RuntimeEnum.IsRuntimeEnum(enumType))
            {
                foreach (RuntimeEnum value in RuntimeEnum.CreateConstant(enumType, "").GetValues())
                {
                    Add(new LabeledItem(value.GetTranslatedName(CultureInfo.CurrentUICulture) ?? value.Name, value));
                }
                return;
            }
            foreach (object value in Enum.GetValues(enumType))
            {
                string name = Enum.GetName(enumType, value);
                bool found = false;
                string label = resourceOwnerType == null ? null
                    : CoreUtilities.GetTranslatedStringFromResourceId(resourceOwnerType, enumType.Name + "_" + name, CultureInfo.CurrentUICulture, out found);
                LabeledItem item = new LabeledItem(found ? label : CoreUtilities.GetTranslatedEnumValue(enumType, name) ?? name, value);
                if (!Contains(item))
                {
                    Add(item);
                }
            }
        }
    }
}
