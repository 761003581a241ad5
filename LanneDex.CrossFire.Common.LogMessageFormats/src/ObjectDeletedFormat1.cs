/*
 * Defines the object-deleted message variant that prints an ID label instead of a quoted name,
 * using the same three tags as the name variant.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectDeletedFormat1 : ObjectDeletedFormatBase
    {
        public override int ObjectID => 45;

        public override int MessageId => 1000001;

        public override string FormatKey => "AuditObjectDeletedFormatString_1";

        /// <summary>
        /// {1} is still filled by the PrimaryObjectName tag, so whatever value that tag carries,
        /// such as 17, appears after the ID label.
        /// </summary>
        public override string DefaultFormatString => "{0} (ID: {1}) was deleted by  '{2}'.";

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
