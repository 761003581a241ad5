/*
 * Defines message format 3, which shares format 2's default string but lists the name before the
 * info code and marks both of them Resource.
 */
namespace LanneDex.CrossFire.GPI.JournalMessage
{
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    public class GeneralPurposeInterfaceFormat3 : GeneralPurposeInterfaceFormat
    {
        public override int MessageId
        {
            get
            {
                return 3;
            }
        }

        public override string FormatKey
        {
            get
            {
                return @"GeneralPurposeInterfaceFormatString_3";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                // Has the same text as format 2, and the two formats differ only in the order and
                // options of the tags below.
                return @"'{0}' {1} {2}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                var items = new List<FormatTagData>();

                items.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None));
                // Name now fills {1} and InfoCode fills {2}, so a localized string for the _3 key
                // must expect them in that order.
                items.Add(new FormatTagData(TAG_GeneralPurposeInterface_Name, LogFormatTranslationOptions.Resource));
                items.Add(new FormatTagData(TAG_GeneralPurposeInterface_InfoCode, LogFormatTranslationOptions.Resource));

                return items.ToArray();
            }
        }
    }
}
