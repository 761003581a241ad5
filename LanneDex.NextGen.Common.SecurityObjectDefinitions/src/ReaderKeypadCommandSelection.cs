using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Reader keypad command.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ReaderKeypadCommandSelection
    {
        /// <summary>
        /// Reader keypad command not allowed.
        /// </summary>
        [EnumMember]
        NotAllowed = 0,

        /// <summary>
        /// Reader keypad command always allowed.
        /// </summary>
        [EnumMember]
        AlwaysAllowed = 1,

        /// <summary>
        /// Reader keypad command allowed in schedule.
        /// </summary>
        [EnumMember]
        AllowedInSchedule = 2,
        // names that callers use (107, 113)
        [EnumMember]
        Click_lock_reader = 3,
        [EnumMember]
        None = 5,
    }
}
