/*
 * Lists the monitored states of a switch, read through ICCTVSwitch.MonitorState. Data-contract
 * serialization writes members by name, so renaming one changes the serialized form.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [DataContract (Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum CCTVSwitchMonitorState 
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Online = 1,

        [EnumMember]
        Offline = 2,

        [EnumMember]
        CommFail = 3
    }
}
