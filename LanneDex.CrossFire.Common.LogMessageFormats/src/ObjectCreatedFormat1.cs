/*
 * Defines the object-created message variant that prints an ID label instead of a quoted name,
 * using the same three tags as the name variant.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectCreatedFormat1 : ObjectCreatedFormatBase
    {
        public override int ObjectID => 43;

        public override int MessageId => 1000001;

        public override string FormatKey => "AuditObjectCreatedFormatString_1";

        /// <summary>
        /// Placeholder {1} is still filled by the PrimaryObjectName tag, so values Folder, 17,
        /// admin give Folder (ID: 17) was created by 'admin'.
        /// </summary>
        public override string DefaultFormatString => "{0} (ID: {1}) was created by '{2}'.";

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
