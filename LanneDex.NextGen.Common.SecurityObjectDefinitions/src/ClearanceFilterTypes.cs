using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents ClearanceFilterTypes
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ClearanceFilterTypes
    {
        /// <summary>
        /// Represents the API of a Filter 1
        /// </summary>
        [EnumMember]
        ClearanceFilter1 = 1,

        /// <summary>
        /// Represents the API of a Filter 2
        /// </summary>
        [EnumMember]
        ClearanceFilter2 = 2,

        /// <summary>
        /// Represents the API of a Filter 3
        /// </summary>
        [EnumMember]
        ClearanceFilter3 = 3,

        /// <summary>
        /// Represents the API of a Filter 4
        /// </summary>
        [EnumMember]
        ClearanceFilter4 = 4,

        /// <summary>
        /// Represents the API of a Filter 5
        /// </summary>
        [EnumMember]
        ClearanceFilter5 = 5,

        /// <summary>
        /// Represents the API of a Filter 6
        /// </summary>
        [EnumMember]
        ClearanceFilter6 = 6,
        // names that callers use (109, 113)
        [EnumMember]
        All = 7,
        [EnumMember]
        ClearanceFilterEnabled1 = 8,
        [EnumMember]
        ClearanceFilterEnabled2 = 9,
        [EnumMember]
        Facility = 10,
        [EnumMember]
        Level1 = 11,
        [EnumMember]
        Standard = 12,
    }
}
