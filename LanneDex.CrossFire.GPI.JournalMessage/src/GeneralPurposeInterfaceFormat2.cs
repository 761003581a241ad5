/*
 * Defines message format 2, which is format 1 with a third item, the name, appended after the info
 * code and filling {2}.
 */
namespace LanneDex.CrossFire.GPI.JournalMessage
{
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    public class GeneralPurposeInterfaceFormat2 : GeneralPurposeInterfaceFormat
    {
        public override int MessageId
        {
            get
            {
                return 2;
            }
        }

        public override string FormatKey
        {
            get
            {
                return @"GeneralPurposeInterfaceFormatString_2";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                // Has three placeholders, which the tags in MessageItemTags fill in the order they
                // are added.
                return @"'{0}' {1} {2}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                var items = new List<FormatTagData>();

                items.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None));
                items.Add(new FormatTagData(TAG_GeneralPurposeInterface_InfoCode, LogFormatTranslationOptions.Resource));
                // Name is marked None here, while format 3 marks the same tag Resource and places
                // it before the info code.
                items.Add(new FormatTagData(TAG_GeneralPurposeInterface_Name, LogFormatTranslationOptions.None));

                return items.ToArray();
            }
        }
    }
}
