/*
 * Defines the default object-created audit message that quotes the object's name, with a fallback
 * template, a resource key and three tags filling {0} to {2} in list order.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectCreatedFormat0 : ObjectCreatedFormatBase
    {
        public override int ObjectID => 42;

        /// <summary>
        /// The same MessageId appears on the default changed and deleted formats, so only the
        /// format base tells these classes apart.
        /// </summary>
        public override int MessageId => 1000000;

        public override string FormatKey => "AuditObjectCreatedFormatString_0";

        public override string DefaultFormatString => "{0} ('{1}') was created by '{2}'.";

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
