/*
 * Defines one changed-object journal message. It pairs fixed ObjectID and MessageId values and a
 * text key with a default pattern of three placeholders, plus the tags that fill them.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Multitenancy.Logs;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    [UADJournalMessageFormat]
    public class ObjectChangedFormat1 : ObjectChangedFormatBase
    {
        public override int ObjectID
        {
            get
            {
                return 47;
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
            get { return "AuditObjectChangedFormatString_1"; }
        }

        public override string DefaultFormatString
        {
            // With type Table, value 42 and operator admin this renders as: Table (ID: 42) was
            // modified by 'admin'. The value after ID comes from the name tag.
            get { return "{0} (ID: {1}) was modified by '{2}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Each read builds a new array. Keep the order, because position matches
                // placeholder number: index 0 fills {0}.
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
