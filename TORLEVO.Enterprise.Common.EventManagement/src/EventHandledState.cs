/*
 * Defines the handled states of an event for data-contract serialization, with every member marked
 * EnumMember so it is serialized by its name.
 */
using System.Runtime.Serialization;

namespace TORLEVO.Enterprise.Common.EventManagement
{
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement")]
    public enum EventHandledState
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Active,
        [EnumMember]
        Acknowleged,
        [EnumMember]
        Cleared,
        [EnumMember]
        AcknowledgedAndCleared,
        [EnumMember]
        ClearedByMaxCauseCount,
        
    }
}
