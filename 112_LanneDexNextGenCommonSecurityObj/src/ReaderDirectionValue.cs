using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Reader direction value.
    /// State of direction control of either entry or exit.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ReaderDirectionValue
    {
        /// <summary>
        /// Unkown direction.
        /// </summary>
        [EnumMember]
        Unknown = 1,

        /// <summary>
        /// Reader on the in side.
        /// </summary>
        [EnumMember]
        In = 21,

        /// <summary>
        /// Reader on the out side.
        /// </summary>
        [EnumMember]
        Out = 22,

        /// <summary>
        /// Reader on the in and out side.
        /// </summary>
        [EnumMember]
        InOut = 76,

        /// <summary>
        /// Reader on the in and an RTE.
        /// </summary>
        [EnumMember]
        InSecondary = 252,

        /// <summary>
        /// Reader on the out and an RTE.
        /// </summary>
        [EnumMember]
        OutSecondary = 253,

        /// <summary>
        /// Reader on the InOut with an RTE.
        /// </summary>
        [EnumMember]
        InOutSecondary = 254
    }
}
