/*
 * Keypad command message for code KeypadCommandFailedByUnknownPerson (4). It reports a failed
 * command with no card holder, so the reject reason moves up to {3}.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Resources = LanneDex.NextGen.Common.LogMessageFormats.Properties.Resources;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Represents the log format 3 for the Keypad Command log format 
    /// </summary>
    public class KeypadCommandFormat3 : KeypadCommandActivityFormat
    {
        /// <summary>
        /// The value is 4, the fourth member of an enum that starts at 1.
        /// </summary>
        public override int MessageId => (int)JournalLogKeypadCommandCode.KeypadCommandFailedByUnknownPerson;
        public override string FormatKey => "KeypadCommandFormatString_3";

        public override string DefaultFormatString => "Keypad Command '{0}' failed at '{1}' [{2}] ({3})";

        /// <summary>
        /// Four tags fill {0}–{3}: the primary and secondary object names, then the direction and
        /// the reject reason. The last two carry the Resource option.
        /// </summary>
        public override FormatTagData[] MessageItemTags => new List<FormatTagData>
          {
              new FormatTagData(MessageFormatBase.TAG_PrimaryObjectName),
              new FormatTagData(MessageFormatBase.TAG_SecondaryObjectName),
              new FormatTagData(TAG_keypadCmd_Direction, LogFormatTranslationOptions.Resource),
              new FormatTagData(TAG_keypadCmd_RejectReason, LogFormatTranslationOptions.Resource),
          }.ToArray();
        public override string ResourceName => (GetType().Assembly.GetName().Name + ".Properties.Resources");
    }
}
