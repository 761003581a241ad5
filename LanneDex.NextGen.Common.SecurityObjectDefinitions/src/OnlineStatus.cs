using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// The online status of a payload
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum OnlineStatus
    {
        /// <summary>
        /// Defauts to Online
        /// </summary>
        [EnumMember]
        Unknown = -1,

        /// <summary>
        /// Could be for a variety of reasons
        /// </summary>
        [EnumMember]
        Offline = 0,

        /// <summary>
        /// Online
        /// </summary>
        [EnumMember]
        Online = 1,
        // a disabled cluster's controllers, and a panel running on its own (113)
        [EnumMember]
        Pending = 2,
        [EnumMember]
        LocalStandAlone = 3,
    }
}
