/*
 * Defines the changed-object message for an object that has an owner. It has fixed IDs, a text
 * key, a default pattern with five placeholders and five tags in placeholder order.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Multitenancy.Logs;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    [UADJournalMessageFormat]
    public class ObjectChangedFormat100 : ObjectChangedFormatBase
    {
        public override int ObjectID
        {
            get
            {
                return 100;
            }
        }

        public override int MessageId
        {
            get
            {
                return 1000100;
            }
        }

        public override string FormatKey
        {
            get { return "AuditObjectChangedWithOwnerFormatString_0"; }
        }

        public override string DefaultFormatString
        {
            // The secondary object is the one modified, and the primary object is its owner.
            // Primary Table/Orders, operator admin and secondary Column/Total give: Column
            // ('Total') owned by Table ('Orders') was modified by 'admin'.
            get { return "{3} ('{4}') owned by {0} ('{1}') was modified by '{2}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Type tags use ComponentName while names and the operator use DirectValue.
                // Indexes 3 and 4 must stay last to match {3} and {4}.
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
