/*
 * Defines the default object-deleted audit message that quotes the object's name, with a fallback
 * template, a resource key and three tags filling {0} to {2} in list order.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectDeletedFormat0 : ObjectDeletedFormatBase
    {
        public override int ObjectID => 44;

        /// <summary>
        /// Shares MessageId 1000000 with the default created and changed formats, so only the
        /// format base separates them.
        /// </summary>
        public override int MessageId => 1000000;

        public override string FormatKey => "AuditObjectDeletedFormatString_0";

        public override string DefaultFormatString => "{0} ('{1}') was deleted by  '{2}'.";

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
