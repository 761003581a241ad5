using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Download tasks definition.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum IscDownloadTasks
    {
        /// <summary>
        /// Unknown download task.
        /// </summary>
        [EnumMember]
        Unknown = -1,
        
        /// <summary>
        /// Downloads controllers.
        /// </summary>
        [EnumMember]
        Controllers = 0,

        /// <summary>
        /// Downloads doors.
        /// </summary>
        [EnumMember]
        Doors,

        /// <summary>
        /// Downloads outputs.
        /// </summary>
        [EnumMember]
        Outputs,

        /// <summary>
        /// Downloads inputs.
        /// </summary>
        [EnumMember]
        Inputs,

        /// <summary>
        /// Downlaods schedules.
        /// </summary>
        [EnumMember]
        Schedules,

        /// <summary>
        /// Downloads holidays.
        /// </summary>
        [EnumMember]
        Holidays,

        /// <summary>
        /// Downloads clearances.
        /// </summary>
        [EnumMember]
        Clearances,

        /// <summary>
        /// Downloads All personnel override.
        /// </summary>
        [EnumMember]
        AllPersonnel,

        /// <summary>
        /// Downloads credentials.
        /// </summary>
        [EnumMember]
        Credential,

        /// <summary>
        /// Downloads specific personnel.
        /// </summary>
        [EnumMember]
        OnePersonnel,

        /// <summary>
        /// Deletes credentials.
        /// </summary>
        [EnumMember]
        DeleteCredential
    }
}
