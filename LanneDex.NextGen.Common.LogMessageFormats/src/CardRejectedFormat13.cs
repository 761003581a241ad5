/*
 * Describes card rejection format 13, a rejected access request reported against the secondary
 * object alone, with no primary name tag. Its six tags fill {0} to {5} in list order, and it keeps
 * format 10's access options.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Rejection with no primary object: {0} is the secondary name and the other placeholders shift
    /// down by one from format 10.
    /// </summary>
    public class CardRejectedFormat13 : CardRejectedFormat
    {
        public override int ObjectID
        {
            // 243 is 230 plus MessageId 13.
            get { return 243; }
        }

        public override int MessageId
        {
            get { return 13; }
        }

        public override string FormatKey
        {
            get { return "CardRejectedFormatString_13"; }
        }

        public override string DefaultFormatString
        {
            // The text opens with reject code {2}, puts escort {5} before "access request", and
            // appends area {4} to the options in parentheses with no space.
            get { return "Rejected ({2}) {5} access request at '{0}' {1} ({3}){4}."; }
        }

        /// <summary>
        /// Six tags for {0}..{5}; {5} is the escort text placed before "access request".
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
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
            // The base name is the assembly's simple name plus ".Properties.Resources", matching
            // formats 10 to 16.
            get { return this.GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }
}
