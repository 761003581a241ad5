/*
 * Keypad command message for code KeypadCommandIssued (1). A known card holder issued a named
 * command from an object, and the command caused an event. Five values fill the default text.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Resources = LanneDex.NextGen.Common.LogMessageFormats.Properties.Resources;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Represents the log format 0 for the Keypad Command log format 
    /// </summary>
    public class KeypadCommandFormat0 : KeypadCommandActivityFormat
    {
        public override int MessageId => (int)JournalLogKeypadCommandCode.KeypadCommandIssued;
        public override string FormatKey => "KeypadCommandFormatString_0";

        public override string DefaultFormatString => "Keypad Command '{0}' issued from '{1}' [{2}] by '{3}' caused event '{4}'";

        /// <summary>
        /// Tags match placeholders {0}–{4} in order. Only the direction carries the Resource
        /// option. A new array is built on each read.
        /// </summary>
        public override FormatTagData[] MessageItemTags => new List<FormatTagData>
          {
              new FormatTagData(MessageFormatBase.TAG_PrimaryObjectName),
              new FormatTagData(MessageFormatBase.TAG_SecondaryObjectName),
              new FormatTagData(TAG_keypadCmd_Direction, LogFormatTranslationOptions.Resource),
              new FormatTagData(TAG_keypadCmd_CardHolder),
              new FormatTagData(TAG_keypadCmd_CausedEvent),
          }.ToArray();
        /// <summary>
        /// Built from the runtime type's assembly, so a subclass in another assembly points at that
        /// assembly's resources.
        /// </summary>
        public override string ResourceName => (GetType().Assembly.GetName().Name + ".Properties.Resources");

    }
}
