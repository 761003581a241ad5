/*
 * Defines a reference-added journal message that names the object holding the reference. It
 * combines fixed IDs and a text key with a default pattern and three tags in placeholder order.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Multitenancy.Logs;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    [UADJournalMessageFormat]
    public class ReferenceAddedFormat0 : ReferenceAddedFormatBase
    {
        public override int ObjectID
        {
            get
            {
                return 76;
            }
        }

        public override int MessageId
        {
            get
            {
                return 1000000;
            }
        }

        public override string FormatKey
        {
            get { return "AuditReferenceAddedFormatString_0"; }
        }

        public override string DefaultFormatString
        {
            // The operator {2} appears first in the text, but its tag stays at index 2. Table,
            // Orders and admin give: Object reference was added by 'admin' in Table ('Orders').
            get { return "Object reference was added by '{2}' in {0} ('{1}')."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Every read builds a new three-element array. Position n supplies placeholder
                // {n}.
                return new List<FormatTagData>()
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.ComponentName),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.DirectValue),
                    new FormatTagData("Operator", LogFormatTranslationOptions.DirectValue)
                }.ToArray();
            }
        }
    }
}
