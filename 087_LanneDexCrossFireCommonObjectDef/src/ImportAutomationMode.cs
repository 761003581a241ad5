using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum ImportAutomationMode
    {
        /// <summary>
        /// Unknown is 0, which is also the value of a default or unset field.
        /// </summary>
        [EnumMember]
        Unknown,
        [EnumMember]
        ManualOnly,
        [EnumMember]
        PollingOnSchedule,
        [EnumMember]
        ListeningOnData,
        // the name 076's RunImportCommand and 088's ImportSource use for the automatic mode
        Automatic = ListeningOnData,
    }
}
