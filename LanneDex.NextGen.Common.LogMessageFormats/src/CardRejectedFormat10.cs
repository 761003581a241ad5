/*
 * Describes card rejection message format 10 for a journal log, naming both objects. The text is a
 * composite format string whose placeholder {N} is filled from the Nth entry of MessageItemTags,
 * so the list and the text must change together. FormatKey follows the pattern
 * CardRejectedFormatString_ plus MessageId.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    using System.Collections.Generic;

    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// Base card rejection with both object names: {0} primary, {1} secondary, {3} reject code, {4}
    /// access options.
    /// </summary>
    public class CardRejectedFormat10 : CardRejectedFormat
    {
        /// <summary>
        /// In formats 10 to 16 ObjectID is 230 plus MessageId, so 240 here pairs with message 10.
        /// </summary>
        public override int ObjectID
        {
            get { return 240; }
        }

        public override int MessageId
        {
            get { return 10; }
        }

        public override string FormatKey
        {
            get { return "CardRejectedFormatString_10"; }
        }

        public override string DefaultFormatString
        {
            get { return "Rejected ({3}) '{0}' {6} at '{1}' {2} ({4}){5}."; }
        }

        /// <summary>
        /// {5} area and {6} escort come last in the list, yet the escort text appears before "at"
        /// in the default text.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Each read builds a new array, so changing a returned array leaves later reads
                // untouched.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("SecondaryObjectName"),
                    new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_RejectCode, LogFormatTranslationOptions.Resource),                    
                    new FormatTagData(TAG_Access_Options, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.Resource, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource, EscortOptionDec)
                }.ToArray();
            }
        }

        public override string ResourceName
        {
            // GetType() gives the runtime type, so a subclass in another assembly would name its
            // own assembly's resources.
            get { return this.GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }

    
}
