/*
 * Holds shared constants for the AssaAbloy objects: credential-key prefixes and sizes, the
 * data-contract namespace, door-action type names, field keys, length limits, schedule IDs and a
 * per-DSR door limit.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    public class Constants
    {
        /// <summary>
        /// Each of the three prefixes is two characters long, matching PrefixStringSize, and ends
        /// with PrefixDelimiter.
        /// </summary>
        public static readonly string BitStringPrefix = "B:";
        public static readonly string DecimalNumberPrefix = "D:";
        public static readonly string UndefinedCredentialKey = "X:";

        public static readonly int PrefixStringSize = 2;
        public static readonly int CredentialKeyMinSize = 38;

        /// <summary>
        /// AssaAbloyClearanceMode uses this value in its DataContract attribute, so serialized
        /// objects carry this namespace.
        /// </summary>
        public const string Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects";

        public const string LockDoorActionType = "LanneDex.NextGen.Common.Actions.LockDoor";
        public const string UnlockDoorActionType = "LanneDex.NextGen.Common.Actions.UnLockDoor";
        public const string MomentaryUnlockDoorActionType = "LanneDex.NextGen.Common.Actions.MomentaryUnLockDoor";
        public const string userId = "userId";
        public const string primaryCredential = "primaryCredential";
        public const string primaryCredentialType = "primaryCredentialType";

        /// <summary>
        /// These match the Size of the Name (100) and Description (500) columns on
        /// AssaAbloyClearanceMode.
        /// </summary>
        public const int MaxNameLength = 100;
        public const int MaxDescriptionLength = 500;
        public const char PrefixDelimiter = ':';
        public const int JournalMessageFormat0001 = 1;
        public const string CCureAlwaysScheduleID = "f44bc47a-c7c7-440d-901b-f7d77a2586fe";
        public const string DsrAlwaysOnScheduleID = "ffffffff-ffff-ffff-ffff-ffffffffffff";
        public const int MaxNumberOfDoorsPerDsr = 2048;
    }
}
