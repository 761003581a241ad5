using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents an ApcMonitorState
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ApcMonitorState
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown,

        /// <summary>
        /// Online
        /// </summary>
        [EnumMember]
        Online,

        /// <summary>
        /// Disabled
        /// </summary>
        [EnumMember]
        Disabled,

        /// <summary>
        /// PowerFail
        /// </summary>
        [EnumMember]
        PowerFail,

        /// <summary>
        /// Tamper
        /// </summary>
        [EnumMember]
        Tamper,

        /// <summary>
        /// DownloadError
        /// </summary>
        [EnumMember]
        DownloadError,

        /// <summary>
        /// DownloadInProgress
        /// </summary>
        [EnumMember]
        DownloadInProgress,

        /// <summary>
        /// CommFail
        /// </summary>
        [EnumMember]
        CommFail,
        // names that callers use (107, 113)
        [EnumMember]
        FirmwareVersionMismatch = 16,
        [EnumMember]
        LocalStandAlone = 17,
        [EnumMember]
        Unsigned = 20,
    }
}
