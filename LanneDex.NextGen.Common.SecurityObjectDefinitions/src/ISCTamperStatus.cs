namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Contains values related to TamperState property of the ISCInput object.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISCTamperStatus : int
    {
        /// <summary>
        /// Unknown is -1 so that 0 can mean Normal; a default-initialized field therefore reads as
        /// Normal, not Unknown.
        /// </summary>
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        Normal = 0,
        [EnumMember]
        Abnormal = 1,
    }
}
