/*
 * Reference-added message that shows the container by name and the target by ID. It combines fixed
 * identifiers, a text key, a default pattern and five tags in placeholder order.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Multitenancy.Logs;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    [UADJournalMessageFormat]
    public class ReferenceAddedFormat102 : ReferenceAddedFormatBase
    {
        public override int ObjectID
        {
            get
            {
                return 112;
            }
        }

        public override int MessageId
        {
            get
            {
                return 1000102;
            }
        }

        public override string FormatKey
        {
            get { return "AuditReferenceAddedWithTargetFormatString_2"; }
        }

        public override string DefaultFormatString
        {
            // The secondary name value follows ID. Table/Orders, admin and Report with 9 give:
            // Object reference was added by 'admin' in Table ('Orders') to Report (ID: 9).
            get { return "Object reference was added by '{2}' in {0} ('{1}') to {3} (ID: {4})."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Every access returns a fresh array. Position n fills {n}, so moving an entry
                // would put the wrong value after ID.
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
