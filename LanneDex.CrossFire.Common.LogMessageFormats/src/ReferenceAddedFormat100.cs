/*
 * Defines a reference-added message that names both the containing object and the referenced
 * target. It has fixed IDs, a text key, a default pattern and five tags listed in placeholder
 * order.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Multitenancy.Logs;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    [UADJournalMessageFormat]
    public class ReferenceAddedFormat100 : ReferenceAddedFormatBase
    {
        public override int ObjectID
        {
            get
            {
                return 110;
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
            get { return "AuditReferenceAddedWithTargetFormatString_0"; }
        }

        public override string DefaultFormatString
        {
            // Primary is the container and secondary is the target. Table/Orders, admin and
            // Report/Sales give: Object reference was added by 'admin' in Table ('Orders') to
            // Report ('Sales').
            get { return "Object reference was added by '{2}' in {0} ('{1}') to {3} ('{4}')."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Type tags use ComponentName and the other tags use DirectValue. Indexes 3 and 4
                // feed the target part, so they must stay last.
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
