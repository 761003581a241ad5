/*
 * Monitored state of a dry contact, exposed read-only as IDryContact.MonitorState. Unknown is 0,
 * the value of an unset field.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum DryContactMonitorState
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Normal = 1,

        [EnumMember]
        Alarm = 2
    }
}
