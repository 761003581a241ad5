using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents an AreaTypes
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum AreaTypes
    {
        /// <summary>
        /// Represents unknown type.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Represents aPC type.
        /// </summary>
        [EnumMember]
        aPC = 1,

        /// <summary>
        /// Represents cluster type.
        /// </summary>
        [EnumMember]
        Cluster = 2,

        /// <summary>
        /// Represents none type.
        /// </summary>
        [EnumMember]
        None = 3,

        /// <summary>
        /// Represents cross cluster type.
        /// </summary>
        [EnumMember]
        CrossCluster = 4,

        /// <summary>
        /// Represents ISC type.
        /// </summary>
        [EnumMember]
        ISC = 5
    }
}
