/*
 * Describes message 16 of the card-rejected category, which names both the primary and the
 * secondary object and adds access options and the remaining area lockout time. Eight tags fill
 * placeholders {0} to {7}, but the text uses them in a different order from the tag list and puts
 * the reject code {3} first.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;


namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public class CardRejectedFormat16 : CardRejectedFormat
    {
        public override int ObjectID
        {
            get { return 246; }
        }

        public override int MessageId
        {
            get { return 16; }
        }

        public override string FormatKey
        {
            get { return "CardRejectedFormatString_16"; }
        }

        public override string DefaultFormatString
        {
            // Read by position, '{0}' is the primary object name, '{1}' the secondary one and {7}
            // the value of TAG_AreaLockoutTimeRemaining, which is marked for Resource translation.
            get { return "Rejected ({3}) '{0}' {6} at '{1}' {2} ({4}){5} [lockout time remaining {7}].";}
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("SecondaryObjectName"),
                    new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_RejectCode, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Options, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.Resource, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource, EscortOptionDec),
                    new FormatTagData(TAG_AreaLockoutTimeRemaining, LogFormatTranslationOptions.Resource),
                }.ToArray();
            }
        }

        public override string ResourceName
        {
            // GetType() is the runtime type, so a subclass in another assembly would look up that
            // assembly's Properties.Resources instead.
            get { return this.GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }
}
