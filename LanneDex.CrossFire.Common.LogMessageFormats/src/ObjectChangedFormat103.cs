/*
 * Changed-with-owner message that shows both the modified object and its owner by ID. It has fixed
 * identifiers, a text key, a default pattern and five tags ordered to match the placeholders.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Multitenancy.Logs;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    [UADJournalMessageFormat]
    public class ObjectChangedFormat103 : ObjectChangedFormatBase
    {
        public override int ObjectID
        {
            get
            {
                return 103;
            }
        }

        public override int MessageId
        {
            get
            {
                return 1000103;
            }
        }

        public override string FormatKey
        {
            get { return "AuditObjectChangedWithOwnerFormatString_3"; }
        }

        public override string DefaultFormatString
        {
            // Both name values follow ID here. Table with value 5, operator admin and Column with
            // value 12 give: Column (ID: 12) owned by Table (ID: 5) was modified by 'admin'.
            get { return "{3} (ID: {4}) owned by {0} (ID: {1}) was modified by '{2}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The tags match the other owner variants, and only the pattern differs. Each
                // access returns a newly built array in placeholder order.
                return new List<FormatTagData>()
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.ComponentName),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.DirectValue),
                    new FormatTagData("Operator", LogFormatTranslationOptions.DirectValue),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.ComponentName),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.DirectValue)
                }.ToArray();
            }
        }
    }
}
