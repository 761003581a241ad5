/*
 * Changed-with-owner message that shows the modified object by name and its owner by ID. It
 * combines fixed IDs, a text key, a default pattern and five placeholder-ordered tags.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Multitenancy.Logs;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    [UADJournalMessageFormat]
    public class ObjectChangedFormat102 : ObjectChangedFormatBase
    {
        public override int ObjectID
        {
            get
            {
                return 102;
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
            get { return "AuditObjectChangedWithOwnerFormatString_2"; }
        }

        public override string DefaultFormatString
        {
            // Here the primary name value follows ID. Owner Table with value 5, operator admin and
            // Column/Total give: Column ( 'Total') owned by Table (ID: 5) was modified by 'admin'.
            get { return "{3} ( '{4}') owned by {0} (ID: {1}) was modified by '{2}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The list is rebuilt and copied to a new array per call. Positions 0 to 4
                // correspond to placeholders {0} to {4}, so keep the order.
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
