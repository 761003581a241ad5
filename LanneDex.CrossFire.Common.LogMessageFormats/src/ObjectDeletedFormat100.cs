/*
 * Defines the object-deleted message for an item owned by another object, putting the secondary
 * object first while the primary object's tags keep positions 0 and 1.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectDeletedFormat100 : ObjectDeletedFormatBase
    {
        public override int ObjectID => 90;

        public override int MessageId => 1000100;

        public override string FormatKey => "AuditObjectDeletedWithOwnerFormatString_0";

        /// <summary>
        /// Placeholders run out of order: values Folder, Docs, admin, File, a.txt give File
        /// ('a.txt') owned by Folder ('Docs') was deleted by 'admin'.
        /// </summary>
        public override string DefaultFormatString => "{3} ('{4}') owned by {0} ('{1}') was deleted by '{2}'.";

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
