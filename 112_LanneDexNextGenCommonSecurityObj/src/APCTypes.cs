namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Data contract names are fixed, so renaming apC, apCL or apC8X would break callers that
    /// exchange these values.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions", Name = "APCTypes")]
    public enum APCTypes
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        apC,

        [EnumMember]
        apCL,

        [EnumMember]
        apC8X
    }
}
