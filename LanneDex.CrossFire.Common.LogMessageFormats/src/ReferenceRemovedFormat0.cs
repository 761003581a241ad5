/*
 * Defines a reference-removed journal message that names the containing object. It combines fixed
 * IDs and a text key with a default pattern and three tags in placeholder order.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Multitenancy.Logs;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    [UADJournalMessageFormat]
    public class ReferenceRemovedFormat0 : ReferenceRemovedFormatBase
    {
        public override int ObjectID
        {
            get
            {
                return 78;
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
            get { return "AuditReferenceRemovedFormatString_0"; }
        }

        public override string DefaultFormatString
        {
            // Although {2} comes first in the sentence, its tag stays third. Table, Orders and
            // admin give: Object reference was removed by 'admin' in Table ( 'Orders').
            get { return "Object reference was removed by '{2}' in {0} ( '{1}')."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Every read returns a newly built array. The entry at position n supplies
                // placeholder {n}.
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
