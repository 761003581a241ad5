namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Contains values related to HWStatus property of the ISCRex object.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISCREXStatus : int
    {
        /// <summary>
        /// Numbering differs from ISCInputHWStatusValue: Cut is 1 and Normal is 3 here, so never
        /// cast between the two enums.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Cut = 1,
        [EnumMember]
        Short = 2,
        [EnumMember]
        Normal = 3,
        [EnumMember]
        Abnormal = 4,
        [EnumMember]
        Disabled = 5,
        [EnumMember]
        Enabled = 6
    }
}
