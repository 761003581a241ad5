/*
 * Describes card rejection format 12, which format 11 names through its DisplayCardInJournal
 * option: the same message with the card CHUID shown in parentheses after the primary name. Its
 * seven tags fill {0} to {6} in list order.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Like format 10, with the card CHUID in {4} instead of access options.
    /// </summary>
    public class CardRejectedFormat12 : CardRejectedFormat
    {
        public override int ObjectID
        {
            // 242 is 230 plus MessageId 12.
            get { return 242; }
        }

        public override int MessageId
        {
            get { return 12; }
        }

        public override string FormatKey
        {
            get { return "CardRejectedFormatString_12"; }
        }

        public override string DefaultFormatString
        {
            // Reading left to right, the text uses {3} reject code, {0} primary name, {4} CHUID,
            // {6} escort, {1} secondary name, {2} direction, then {5} area with no space before
            // it.
            get { return "Rejected ({3}) '{0}' ({4}) {6} at '{1}' {2}{5}."; }
        }

        /// <summary>
        /// The CHUID tag has no translation option, so the raw value is shown; index 4 matches
        /// "({4})" in the text.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // TAG_Access_Chuid takes the slot that TAG_Access_Options holds in format 10, so
                // area and escort keep the same indices, 5 and 6, as there.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("SecondaryObjectName"),
                    new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_RejectCode, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Chuid),  
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.Resource, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource, EscortOptionDec)
                }.ToArray();
            }
        }

        public override string ResourceName
        {
            get { return this.GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }
}
