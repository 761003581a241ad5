using System.Runtime.Serialization;

namespace TORLEVO.Enterprise.Common.EventManagement
{
    /// <summary>
    /// Unknown is 0, the default for an unset field.
    /// </summary>
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement")]
    public enum EventState
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Active,
        [EnumMember]
        Inactive,
    }
}
