/*
 * Reference-added message that shows the container by ID and the target by name. It pairs fixed
 * IDs and a text key with a default pattern and five placeholder-ordered tags.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Multitenancy.Logs;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    [UADJournalMessageFormat]
    public class ReferenceAddedFormat101 : ReferenceAddedFormatBase
    {
        public override int ObjectID
        {
            get
            {
                return 111;
            }
        }

        public override int MessageId
        {
            get
            {
                return 1000101;
            }
        }

        public override string FormatKey
        {
            get { return "AuditReferenceAddedWithTargetFormatString_1"; }
        }

        public override string DefaultFormatString
        {
            // The primary name value follows ID. Table with 42, admin and Report/Sales give:
            // Object reference was added by 'admin' in Table (ID: 42) to Report ( 'Sales').
            get { return "Object reference was added by '{2}' in {0} (ID: {1}) to {3} ( '{4}')."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // A new array is built per read. The tags are identical to the other target
                // variants, so only the pattern changes how values appear.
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
