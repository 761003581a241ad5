/*
 * Keypad command message for code KeypadCommandFailed (3). The command named in {0} failed at an
 * object for a known card holder, and the reject reason appears in parentheses.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Resources = LanneDex.NextGen.Common.LogMessageFormats.Properties.Resources;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Represents the log format 2 for the Keypad Command log format 
    /// </summary>
    public class KeypadCommandFormat2 : KeypadCommandActivityFormat
    {
        public override int MessageId => (int)JournalLogKeypadCommandCode.KeypadCommandFailed;
        public override string FormatKey => "KeypadCommandFormatString_2";

        public override string DefaultFormatString => "Keypad Command '{0}' failed at '{1}' [{2}] by '{3}' ({4})";

        /// <summary>
        /// Five tags in placeholder order. The direction and the reject reason carry the Resource
        /// option, while the object names and the card holder do not.
        /// </summary>
        public override FormatTagData[] MessageItemTags => new List<FormatTagData>
          {
              new FormatTagData(MessageFormatBase.TAG_PrimaryObjectName),
              new FormatTagData(MessageFormatBase.TAG_SecondaryObjectName),
              new FormatTagData(TAG_keypadCmd_Direction, LogFormatTranslationOptions.Resource),
              new FormatTagData(TAG_keypadCmd_CardHolder),
              new FormatTagData(TAG_keypadCmd_RejectReason, LogFormatTranslationOptions.Resource),
          }.ToArray();
        /// <summary>
        /// Resolved per runtime type, like the other keypad formats.
        /// </summary>
        public override string ResourceName => (GetType().Assembly.GetName().Name + ".Properties.Resources");

    }
}
