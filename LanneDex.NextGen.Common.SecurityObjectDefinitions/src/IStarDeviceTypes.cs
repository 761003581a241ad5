namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Contains values related to DeviceType property of the ISCInput object.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum IStarDeviceTypes : int
    {
        /// <summary>
        /// Values equal the model numbers themselves, not a running index.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        v9020 = 9020,
        [EnumMember]
        v9040 = 9040
    }
}
