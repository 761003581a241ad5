using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents an ConnectTypes
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ConnectionTypes
    {
        /// <summary>
        /// The value indicating an unknown Connection type.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// The value indicating ethernet Connection type.
        /// </summary>
        [EnumMember]
        Ethernet = 1,

        /// <summary>
        /// The value indicating isC4120 Connection type.
        /// </summary>
        [EnumMember]
        ISC4120 = 2,

        /// <summary>
        /// The value indicating Dialup Connection type.
        /// </summary>
        [EnumMember]
        Dialup = 3,

        /// <summary>
        /// The value indicating serial Connection type.
        /// </summary>
        [EnumMember]
        Serial = 4,

        /// <summary>
        /// The value indicating PCMCIA Connection type.
        /// </summary>
        [EnumMember]
        PCMCIA = 5,

        /// <summary>
        /// The value indicating ethernet1 Connection type.
        /// </summary>
        [EnumMember]
        Ethernet1 = 6,

        /// <summary>
        /// The value indicating ethernet2 Connection type.
        /// </summary>
        [EnumMember]
        Ethernet2 = 7,

        /// <summary>
        /// The value indicating UltraEthernet Connection type.
        /// </summary>
        [EnumMember]
        UltraEthernet100MB = 8,

        /// <summary>
        /// The value indicating UltraEthernet1 Connection type.
        /// </summary>
        [EnumMember]
        UltraEthernet1GB = 9,
        // names that callers use (107, 113)
        [EnumMember]
        Persistent = 19,
    }
}
