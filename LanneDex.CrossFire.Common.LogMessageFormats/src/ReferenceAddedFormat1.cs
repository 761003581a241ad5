/*
 * Defines a reference-added message that shows the containing object by ID. It pairs fixed
 * identifiers and a text key with a default pattern and three ordered tags.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Multitenancy.Logs;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    [UADJournalMessageFormat]
    public class ReferenceAddedFormat1 : ReferenceAddedFormatBase
    {
        public override int ObjectID
        {
            get
            {
                return 77;
            }
        }

        public override int MessageId
        {
            get
            {
                return 1000001;
            }
        }

        public override string FormatKey
        {
            get { return "AuditReferenceAddedFormatString_1"; }
        }

        public override string DefaultFormatString
        {
            // The name tag's value follows ID. Table, 42 and admin give: Object reference was
            // added by 'admin' in Table (ID: 42).
            get { return "Object reference was added by '{2}' in {0} (ID: {1})."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Same tags as the name variant, returned as a new array on each read. Entry order
                // matches {0}, {1} and {2}.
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
