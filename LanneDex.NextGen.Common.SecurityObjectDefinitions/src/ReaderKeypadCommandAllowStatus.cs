using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Reader keypad command allowed state.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ReaderKeypadCommandAllowStatus
    {
        /// <summary>
        /// Unknown reader keypad command enabled state.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Reader keypad command allowed.
        /// </summary>
        [EnumMember]
        Allowed = 1,

        /// <summary>
        /// Reader keypad command disallowed.
        /// </summary>
        [EnumMember]
        Disallowed = 2,
        // names that callers use (113)
        [EnumMember]
        AlwaysAllow = 3,
        [EnumMember]
        None = 4,
    }
}
