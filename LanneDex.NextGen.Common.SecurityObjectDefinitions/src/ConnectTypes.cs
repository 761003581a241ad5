using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents an ConnectTypes
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ConnectTypes
    {
        /// <summary>
        /// The value indicating unknown connectType.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// The value indicating directConnect.
        /// </summary>
        [EnumMember]
        DirectConnect = 1,

        /// <summary>
        /// The value indicating Dialup.
        /// </summary>
        [EnumMember]
        Dialup = 2,
        // names that callers use (113)
    }
}
