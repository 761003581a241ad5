/*
 * Defines the owned-object creation message that shows both the created item and its owner with ID
 * labels instead of quoted names.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectCreatedFormat103 : ObjectCreatedFormatBase
    {
        public override int ObjectID => 83;

        public override int MessageId => 1000103;

        public override string FormatKey => "AuditObjectCreatedWithOwnerFormatString_3";

        /// <summary>
        /// Both ID slots take name tags, {1} and {4}, so values Folder, 5, admin, File, 17 give
        /// File (ID: 17) owned by Folder (ID: 5) was created by 'admin'.
        /// </summary>
        public override string DefaultFormatString => "{3} (ID: {4}) owned by {0} (ID: {1}) was created by '{2}'.";

        /// <summary>
        /// Each read builds a new array, so changes a caller makes to it are not seen by later
        /// reads.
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
