using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// The reader Occupancy violation status.
    /// </summary>
    public enum PGroupOccupancyViolationStatus
    {
        /// <remarks/>
        [EnumMember]
        None,

        /// <remarks/>
        [EnumMember]
        PassThroughViolation,
    }
}
