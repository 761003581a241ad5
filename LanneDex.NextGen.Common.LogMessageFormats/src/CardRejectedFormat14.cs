/*
 * Describes message 14 of the card-rejected journal category: its ids, resource key, default
 * English text, the five tags that fill the text, and one configuration option. The option names
 * FormatID 15 with DisplayCardInJournal and the CHUID tag, and CardRejectedFormat15 is the variant
 * whose tags add TAG_Access_Chuid.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    

    public class CardRejectedFormat14 : CardRejectedFormat
    {
        public override int ObjectID
        {
            get { return 244; }
        }

        public override int MessageId
        {
            get { return 14; }
        }

        public override string FormatKey
        {
            get { return "CardRejectedFormatString_14"; }
        }

        public override string DefaultFormatString
        {
            // Placeholders run 0 to 4, one for each entry of MessageItemTags in order, so {2} is
            // the reject code and {4} the escort options. Adding or reordering tags must keep the
            // two in step.
            get { return "Rejected ({2}) {4} access request at '{0}' {1}{3}."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("SecondaryObjectName"),
                    new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_RejectCode, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.Resource, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource, EscortOptionDec)
                }.ToArray();
            }
        }

        public override string ConfigurationOptions
        {
            get { return "<Options> <Option><FormatID>15</FormatID><Configuration>DisplayCardInJournal</Configuration><Tag>CHUID</Tag></Option></Options>"; }
        }

        public override string ResourceName
        {
            get { return this.GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }
}
