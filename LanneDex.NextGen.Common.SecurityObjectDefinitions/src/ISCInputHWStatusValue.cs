namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Contains values related to HWStatus property of the ISCInput object.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISCInputHWStatusValue : int
    {
        /// <summary>
        /// Zero is Unknown here, so a default-initialized field reads as Unknown rather than
        /// Normal.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Normal = 1,
        [EnumMember]
        Abnormal = 2,
        [EnumMember]
        Cut = 3,
        [EnumMember]
        Short = 4,
        // names that callers use (113)
        [EnumMember]
        ConfigMismatch = 5,
        [EnumMember]
        Disabled = 6,
        [EnumMember]
        Tamper = 7,
    }
}
