namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Contains values related to HWStatus property of the ISCReader object.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISCReaderStatus : int
    {
        /// <summary>
        /// Members after Unknown take implicit values 1 to 4 in declaration order, so inserting or
        /// reordering members shifts the wire values.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        EntranceReaderEnabled,
        [EnumMember]
        EntranceReaderDisabled,
        [EnumMember]
        ExitReaderEnabled,
        [EnumMember]
        ExitReaderDisabled,
        // names that callers use (109)
        [EnumMember]
        Disabled = 5,
        [EnumMember]
        Enabled = 6,
        [EnumMember]
        ExitDisabled = 7,
        [EnumMember]
        ExitEnabled = 8,
    }
}
