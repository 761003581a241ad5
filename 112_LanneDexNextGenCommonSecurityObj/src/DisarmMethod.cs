using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents a DisarmMethod
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DisarmMethod
    {
        /// <summary>
        /// None.
        /// </summary>
        [EnumMember]
        None = 1,

        /// <summary>
        /// Clearance only.
        /// </summary>
        [EnumMember]
        ClearanceOnly = 2,

        /// <summary>
        /// ClearanceAndActiveInput.
        /// </summary>
        [EnumMember]
        ClearanceAndActiveInput = 3,

        /// <summary>
        /// ClearanceAndPersonnelGroup.
        /// </summary>
        [EnumMember]
        ClearanceAndPersonnelGroup = 4,

        /// <summary>
        /// ClearanceActiveInputAndPersonnelGroup.
        /// </summary>
        [EnumMember]
        ClearanceActiveInputAndPersonnelGroup = 5,
        // names that callers use (107, 113)
        [EnumMember]
        AlwaysDisabled = 6,
        [EnumMember]
        CardRead = 7,
        [EnumMember]
        InputManualDisarm = 11,
        [EnumMember]
        InputManualDisarmPreAlarmTimer = 12,
        [EnumMember]
        ManualDisarm = 13,
        [EnumMember]
        Password = 15,
        [EnumMember]
        Pin = 17,
    }
}
