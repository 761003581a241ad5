/*
 * Shared base for the keypad command formats. It holds the codes those formats return as MessageId
 * and the custom tag names they list in MessageItemTags.
 */
using Resources = LanneDex.NextGen.Common.LogMessageFormats.Properties.Resources;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Represents a base class for Keypad Command Activity Log Format descriptions.
    /// </summary>
    public class KeypadCommandActivityFormat : MessageFormatBase
    {
        #region Public Types
        /// <summary>
        /// Codes start at 1 and count up, so they run from 1 to 6; for example, KeypadCommandFailed
        /// is 3. Reordering the members changes those numbers.
        /// </summary>
        public enum JournalLogKeypadCommandCode : int
        {
            KeypadCommandIssued = 1,
            KeypadCommandIssuedByUnknwonPerson,
            KeypadCommandFailed,
            KeypadCommandFailedByUnknownPerson,
            KeypadCommandUnknown,
            KeypadCommandUnknownByUnknownPerson
        }
        #endregion
        #region Public Members

        // Custom XmlData Tags
        public const string TAG_keypadCmd_CardHolder = "CardHolder";
        /// <summary>
        /// Const values are copied into referencing assemblies at compile time, so changing one
        /// means rebuilding those assemblies.
        /// </summary>
        public const string TAG_keypadCmd_Direction = "Direction";
        public const string TAG_keypadCmd_CausedEvent = "CausedEvent";
        public const string TAG_keypadCmd_RejectReason = "RejectReason";

        #endregion
    }
}
