/*
 * Defines the state-change audit message variant that words the causer with 'by' instead of
 * quoting its name, using the same five tags as the quoted variant.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using System.Collections.Generic;
using System.Linq;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectChangedStateFormat409 : ObjectChangedStateFormat
    {
        public override int MessageId => 409;

        public override string FormatKey => "ObjectChangedStateFormatString_409";

        /// <summary>
        /// Only the wording differs: {4} takes SecondaryObjectName unquoted, so tag order must stay
        /// PrimaryObjectType, PrimaryObjectName, StateCode, SecondaryObjectType,
        /// SecondaryObjectName.
        /// </summary>
        public override string DefaultFormatString => "{0} '{1}' is {2} causer {3} by {4}.";

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.TranslatePrimaryObjectType),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.NoTranslate),
                    new FormatTagData("StateCode", LogFormatTranslationOptions.TranslateStateCode),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.TranslatePrimaryObjectType),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.NoTranslate)
                }.ToArray();
            }
        }

        /// <summary>
        /// GetType() resolves the runtime type, so a subclass in another assembly reads that
        /// assembly's resource set.
        /// </summary>
        public override string ResourceName => GetType().Assembly.GetName().Name + ".Resources";
    }
}
