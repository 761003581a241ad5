/*
 * Keypad command message for code KeypadCommandIssuedByUnknwonPerson (2). It matches format 0 but
 * has no card holder, so the caused event moves to {3}.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Resources = LanneDex.NextGen.Common.LogMessageFormats.Properties.Resources;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Represents the log format 1 for the Keypad Command log format 
    /// </summary>
    public class KeypadCommandFormat1 : KeypadCommandActivityFormat
    {
        /// <summary>
        /// The value is 2 because KeypadCommandIssued is 1 and the next member counts on from it.
        /// </summary>
        public override int MessageId => (int)JournalLogKeypadCommandCode.KeypadCommandIssuedByUnknwonPerson;
        public override string FormatKey => "KeypadCommandFormatString_1";

        public override string DefaultFormatString => "Keypad Command '{0}' issued from '{1}' [{2}] caused event '{3}'";

        /// <summary>
        /// Four tags fill {0}–{3}. CardHolder is left out, which matches the default text.
        /// </summary>
        public override FormatTagData[] MessageItemTags => new List<FormatTagData>
          {
              new FormatTagData(MessageFormatBase.TAG_PrimaryObjectName),
              new FormatTagData(MessageFormatBase.TAG_SecondaryObjectName),
              new FormatTagData(TAG_keypadCmd_Direction, LogFormatTranslationOptions.Resource),
              new FormatTagData(TAG_keypadCmd_CausedEvent),
          }.ToArray();
        public override string ResourceName => (GetType().Assembly.GetName().Name + ".Properties.Resources");

    }
}
