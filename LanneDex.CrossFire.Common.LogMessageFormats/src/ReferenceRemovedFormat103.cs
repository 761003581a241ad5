/*
 * Reference-removed message that shows both the container and the target by ID. It pairs fixed IDs
 * and a text key with a default pattern and five tags ordered by placeholder.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Multitenancy.Logs;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    [UADJournalMessageFormat]
    public class ReferenceRemovedFormat103 : ReferenceRemovedFormatBase
    {
        public override int ObjectID
        {
            get
            {
                return 123;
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
            get { return "AuditReferenceRemovedWithTargetFormatString_3"; }
        }

        public override string DefaultFormatString
        {
            // Both name values follow ID. Table with 42, admin and Report with 9 give: Object
            // reference was removed by 'admin' in Table (ID: 42) to Report (ID: 9).
            get { return "Object reference was removed by '{2}' in {0} (ID: {1}) to {3} (ID: {4})."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Rebuilt on each read. Indexes 0 to 2 cover the container and operator, and
                // indexes 3 and 4 the target, matching placeholders {0} to {4}.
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
