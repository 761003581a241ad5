/*
 * Defines the default object-modified audit message: a fallback template, a resource key and three
 * tags whose list order fills placeholders {0} to {2}.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectChangedFormat0 : ObjectChangedFormatBase
    {
        public override int ObjectID => 46;

        public override int MessageId => 1000000;

        public override string FormatKey => "AuditObjectChangedFormatString_0";

        public override string DefaultFormatString => "{0} ('{1}') was modified by '{2}'.";

        /// <summary>
        /// A new list and array are built on every read, so a caller that alters the returned array
        /// cannot change what later reads return.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.TranslatePrimaryObjectType),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.NoTranslate),
                    new FormatTagData("Operator", LogFormatTranslationOptions.NoTranslate),
                }.ToArray();
            }
        }
    }
}
