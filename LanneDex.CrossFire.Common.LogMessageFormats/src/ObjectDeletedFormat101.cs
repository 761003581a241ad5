/*
 * Defines the owned-object deletion message that shows the deleted item with an ID label and its
 * owner by quoted name.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectDeletedFormat101 : ObjectDeletedFormatBase
    {
        public override int ObjectID => 91;

        public override int MessageId => 1000101;

        public override string FormatKey => "AuditObjectDeletedWithOwnerFormatString_1";

        /// <summary>
        /// {4} still comes from the SecondaryObjectName tag, so values Folder, Docs, admin, File,
        /// 17 give File (ID: 17) owned by Folder ('Docs') was deleted by 'admin'.
        /// </summary>
        public override string DefaultFormatString => "{3} (ID: {4}) owned by {0} ('{1}') was deleted by '{2}'.";

        /// <summary>
        /// The secondary tags sit after Operator, so the tag order follows placeholder numbers, not
        /// sentence order.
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
