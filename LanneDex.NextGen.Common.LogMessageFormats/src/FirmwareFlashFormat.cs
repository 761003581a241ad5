/*
 * Defines the firmware-flash format base, its activity code enum and tag key, and the single
 * message FirmwareFlashFormat1. That message places a secondary object and a primary object, each
 * given by type and name, around the format code.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    using LanneDex.CrossFire.Common.DataServiceLayer;

    public class FirmwareFlashFormat : MessageFormatBase
    {
        /// <summary>
        /// There are two codes, None and Flash, which take 0 and 1 by default enum numbering.
        /// </summary>
        public enum JournalLogFirmwareFlashActivityCode
        {
            None,
            Flash
        }

        /// <summary>
        /// The constant is named MessageFormatCode, but the tag key it holds is the string
        /// FormatCode.
        /// </summary>
        public const string TAG_MessageFormatCode = "FormatCode";
    }

    public class FirmwareFlashFormat1 : FirmwareFlashFormat
    {
        public override int ObjectID
        {
            get { return 1; }
        }

        public override int MessageId
        {
            get { return 1; }
        }

        public override string FormatKey
        {
            get { return "FirmwareFlashFormatString_1"; }
        }

        public override string DefaultFormatString
        {
            get { return "{0} '{1}' {2} {3} ‘{4}’."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The two types and the format code are marked for Resource translation and the
                // two object names are not. The entries line up by position with placeholders {0}
                // to {4}.
                return new System.Collections.Generic.List<FormatTagData>
                {
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.Resource),
                    new FormatTagData("SecondaryObjectName"),
                    new FormatTagData(TAG_MessageFormatCode, LogFormatTranslationOptions.Resource),
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Resource),
                    new FormatTagData("PrimaryObjectName")
                }.ToArray();
            }
        }

        public override string ResourceName
        {
            get { return this.GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }
}
