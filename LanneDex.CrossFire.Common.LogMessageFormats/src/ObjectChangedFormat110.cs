/*
 * Defines the changed-object message for a grouped parameter. It pairs fixed IDs and a text key
 * with a default three-placeholder pattern and the tags that fill it.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Multitenancy.Logs;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    [UADJournalMessageFormat]
    public class ObjectChangedFormat110 : ObjectChangedFormatBase
    {
        public override int ObjectID
        {
            get
            {
                return 255;
            }
        }

        public override int MessageId
        {
            get
            {
                return 1000110;
            }
        }

        public override string FormatKey
        {
            get { return "AuditSystemVariableSpecialFormatString_0"; }
        }

        public override string DefaultFormatString
        {
            // Group Network, parameter Timeout and operator admin render as: Network parameter
            // 'Timeout' was modified by 'admin'.
            get { return "{0} parameter '{1}' was modified by '{2}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Unlike the other changed-object formats, no type tag is used. Index 0 holds a
                // name tag translated with ComponentName, and index 1 uses DirectValue.
                return new List<FormatTagData>()
                {
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.ComponentName), // Parameter group displayed here
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.DirectValue), // System parameter name
                    new FormatTagData("Operator", LogFormatTranslationOptions.DirectValue)
                }.ToArray();
            }
        }
    }
}
