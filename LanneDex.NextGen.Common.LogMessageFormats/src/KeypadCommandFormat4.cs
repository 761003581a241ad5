/*
 * Keypad command message for code KeypadCommandUnknown (5). The command was not recognised, so no
 * command name is shown and the text starts at the object where it was entered.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Resources = LanneDex.NextGen.Common.LogMessageFormats.Properties.Resources;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Represents the log format 4 for the Keypad Command log format 
    /// </summary>
    public class KeypadCommandFormat4 : KeypadCommandActivityFormat
    {
        public override int MessageId => (int)JournalLogKeypadCommandCode.KeypadCommandUnknown;
        public override string FormatKey => "KeypadCommandFormatString_4";

        public override string DefaultFormatString => "Unknown keypad Command at '{0}' [{1}] by '{2}'({3})";

        /// <summary>
        /// The list starts with the secondary object name, not the primary, so {0} holds the
        /// secondary name. Four tags fill {0}–{3}.
        /// </summary>
        public override FormatTagData[] MessageItemTags => new List<FormatTagData>
          {
              new FormatTagData(MessageFormatBase.TAG_SecondaryObjectName),
              new FormatTagData(TAG_keypadCmd_Direction, LogFormatTranslationOptions.Resource),
              new FormatTagData(TAG_keypadCmd_CardHolder),
              new FormatTagData(TAG_keypadCmd_RejectReason, LogFormatTranslationOptions.Resource),
          }.ToArray();
        public override string ResourceName => (GetType().Assembly.GetName().Name + ".Properties.Resources");

    }
}
