using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{

    /// <summary>
    /// Status of a logical reader.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [LanneDex.CrossFire.Common.Shared.ObjectFilters("ApcReader:CommFail")]
    public enum ReaderCommStatusType
    {
        /// <summary>
        /// The reader status is unkwown.
        /// </summary>
        [EnumMember]
        Unknown,

        /// <summary>
        /// The reader is in a normal state.
        /// </summary>
        [EnumMember]
        Normal,

        /// <summary>
        /// The reader is in a comm fail state.
        /// </summary>
        [EnumMember]
        CommFail,
        // names that callers use (113)
        [EnumMember]
        OfflineStatus = 7,
    }
}
