/*
 * Defines the owned-object deletion message that quotes the deleted item's name and shows its
 * owner with an ID label.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectDeletedFormat102 : ObjectDeletedFormatBase
    {
        public override int ObjectID => 92;

        public override int MessageId => 1000102;

        public override string FormatKey => "AuditObjectDeletedWithOwnerFormatString_2";

        /// <summary>
        /// {1} still comes from PrimaryObjectName, so values Folder, 5, admin, File, a.txt give
        /// File ('a.txt') owned by Folder (ID: 5) was deleted by 'admin'.
        /// </summary>
        public override string DefaultFormatString => "{3} ('{4}') owned by {0} (ID: {1}) was deleted by '{2}'.";

        /// <summary>
        /// SecondaryObjectType uses the same translation option as the primary type, while both
        /// names and Operator are inserted as given.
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
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.TranslatePrimaryObjectType),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.NoTranslate),
                }.ToArray();
            }
        }
    }
}
