/*
 * Defines message format 1 of the general purpose interface, which is an object name followed by
 * an info code, with a key that names its localized format string.
 */
namespace LanneDex.CrossFire.GPI.JournalMessage
{
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    public class GeneralPurposeInterfaceFormat1 : GeneralPurposeInterfaceFormat
    {
        public override int MessageId
        {
            get
            {
                return 1;
            }
        }

        public override string FormatKey
        {
            get
            {
                // Matches the GeneralPurposeInterfaceFormatString_1 entry in the project's
                // resources.
                return @"GeneralPurposeInterfaceFormatString_1";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return @"'{0}' {1}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // There are two tags for the two placeholders, in order: {0} takes the object name
                // with no translation option, and {1} takes the info code marked Resource.
                var items = new List<FormatTagData>();

                items.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None));
                items.Add(new FormatTagData(TAG_GeneralPurposeInterface_InfoCode, LogFormatTranslationOptions.Resource));

                return items.ToArray();
            }
        }
    }
}
