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
        // an import fed from a log file, which has no polling (067's ODBC configuration turns its polling tab off)
        [EnumMember]
        LogFile = 4,
    }
}
