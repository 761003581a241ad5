/*
 * Keypad command message for code KeypadCommandUnknownByUnknownPerson (6). It reports an
 * unrecognised command with no card holder, leaving only the object, the direction and the reject
 * reason.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Resources = LanneDex.NextGen.Common.LogMessageFormats.Properties.Resources;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Represents the log format 5 for the Keypad Command log format 
    /// </summary>
    public class KeypadCommandFormat5 : KeypadCommandActivityFormat
    {
        /// <summary>
        /// The value is 6, the last member of JournalLogKeypadCommandCode.
        /// </summary>
        public override int MessageId => (int)JournalLogKeypadCommandCode.KeypadCommandUnknownByUnknownPerson;
        public override string FormatKey => "KeypadCommandFormatString_5";

        public override string DefaultFormatString => "Unknown keypad Command at '{0}' [{1}] ({2})";

        /// <summary>
        /// Three tags fill {0}–{2}. Like format 4, it skips the primary object name, so {0} is the
        /// secondary object name.
        /// </summary>
        public override FormatTagData[] MessageItemTags => new List<FormatTagData>
          {
              new FormatTagData(MessageFormatBase.TAG_SecondaryObjectName),
              new FormatTagData(TAG_keypadCmd_Direction, LogFormatTranslationOptions.Resource),
              new FormatTagData(TAG_keypadCmd_RejectReason, LogFormatTranslationOptions.Resource),
          }.ToArray();
        public override string ResourceName => (GetType().Assembly.GetName().Name + ".Properties.Resources");
    }
}
