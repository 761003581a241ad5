using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Reader keypad status.  This enumeration indicates to the controller and host what type(s) of readers are available on the associated door.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ReaderKeyPadUsed
    {
        /// <remarks/>
        [EnumMember]
        Unknown = 0,
        /// <remarks/>
        [EnumMember]
        None = 1,
        /// <remarks/>
        [EnumMember]
        KeyPadOnly = 2,
        /// <remarks/>
        [EnumMember]
        BothIntegrated = 3,
        /// <remarks/>
        [EnumMember]
        BothSeparate = 4,
        // names that callers use (107, 113)
        [EnumMember]
        No = 5,
    }
}
