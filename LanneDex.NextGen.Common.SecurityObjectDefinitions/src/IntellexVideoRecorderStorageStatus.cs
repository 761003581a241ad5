using System;
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Storage status definition, multiple values can be combined to describe multiple conditions
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [Flags]
    public enum IntellexVideoRecorderStorageStatus
    {
        /// <remarks/>
        [EnumMember]
        Normal = 0x0000002,

        /// <remarks/>
        [EnumMember]
        VolumeFailed = 0x0000020,

        /// <remarks/>
        [EnumMember]
        UnhealthyDisk = 0x00000100,

        /// <remarks/>
        [EnumMember]
        DiskTemperature = 0x000000200,
        // names that callers use (113)
        [EnumMember]
        ArchivingDiskFull = 1024,
        [EnumMember]
        RecordingDiskFull = 2048,
        [EnumMember]
        RecordingOff = 4096,
        [EnumMember]
        RecordingOk = 8192,
    }
}
