/*
 * Describes card rejection format 11: both object names, direction, reject code, area and escort,
 * without access options. Placeholders follow MessageItemTags order, and ConfigurationOptions
 * links the DisplayCardInJournal setting to format 12.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Format 10 without access options, so the area is {4} and the escort is {5}.
    /// </summary>
    public class CardRejectedFormat11 : CardRejectedFormat
    {
        public override int ObjectID
        {
            // 241 is 230 plus MessageId 11, the pattern used across these card rejection formats.
            get { return 241; }
        }

        public override int MessageId
        {
            get { return 11; }
        }

        public override string FormatKey
        {
            get { return "CardRejectedFormatString_11"; }
        }

        public override string DefaultFormatString
        {
            // Area {4} is appended right after direction {2} with no space, so any separator must
            // come from the area value.
            get { return "Rejected ({3}) '{0}' {5} at '{1}' {2}{4}."; }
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
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.Resource, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource, EscortOptionDec)
                }.ToArray();
            }
        }

        /// <summary>
        /// Under DisplayCardInJournal this refers to format ID 12, which is this message with the
        /// CHUID shown.
        /// </summary>
        public override string ConfigurationOptions
        {
            // Format 12 inserts the CHUID at tag index 4, so area moves from {4} to {5} and escort
            // from {5} to {6}; the two texts cannot share indices.
            get { return "<Options> <Option><FormatID>12</FormatID><Configuration>DisplayCardInJournal</Configuration><Tag>CHUID</Tag></Option></Options>"; }
        }

        public override string ResourceName
        {
            get { return this.GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }
}
