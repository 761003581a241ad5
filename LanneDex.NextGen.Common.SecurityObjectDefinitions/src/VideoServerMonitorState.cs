/*
 * Reports a video server's health, with every member numbered implicitly from Unknown = 0 to
 * RecordingOff = 8. Inserting a member before the storage states renumbers them: one new state
 * ahead of ArchivingDiskFull moves it from 6 to 7.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum VideoServerMonitorState
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Online,
        [EnumMember]
        Offline,
        [EnumMember]
        VolumeFailed,
        [EnumMember]
        UnhealthyDisk,
        [EnumMember]
        DiskTemperature,
        // the storage states the Intellex video server reports (113)
        [EnumMember]
        ArchivingDiskFull,
        [EnumMember]
        RecordingDiskFull,
        [EnumMember]
        RecordingOff
    }
}
