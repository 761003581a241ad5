using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Download status definition.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum IscDownloadStatus
    {
        /// <remarks/>
        [EnumMember]
        Unknown = -1,

        /// <remarks/>
        [EnumMember]
        Error = 0,

        /// <remarks/>
        [EnumMember]
        Success,
        // names that callers use (113)
        [EnumMember]
        DownloadPending = 2,
    }
}
