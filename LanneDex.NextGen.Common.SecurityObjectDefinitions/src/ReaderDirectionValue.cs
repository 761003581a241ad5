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
        InOutSecondary = 254,
        // names that callers use (038, 045, 107, 113)
        [EnumMember]
        BidirectionalExit = 255,
        [EnumMember]
        Disabled = 257,
        [EnumMember]
        Elevator = 258,
        [EnumMember]
        Entry = 259,
        [EnumMember]
        Exit = 260,
        [EnumMember]
        InAndOutReader = 262,
        [EnumMember]
        InReader = 263,
        [EnumMember]
        InRosslare = 264,
        [EnumMember]
        InTTL = 265,
        [EnumMember]
        InwardFacing = 266,
        [EnumMember]
        None = 267,
        [EnumMember]
        NotExist = 268,
        [EnumMember]
        OfflineDoor = 269,
        [EnumMember]
        OnlineDoor = 270,
        [EnumMember]
        OnlineDoorMortice = 271,
        [EnumMember]
        OutReader = 272,
        [EnumMember]
        OutTTL = 273,
        [EnumMember]
        OutwardFacing = 274,
        [EnumMember]
        Unaddressed = 275,
    }
}
