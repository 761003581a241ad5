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
        // names 088's imports give the modes: run by hand (a sample), fetched now or on a schedule, or listening for new data
        Manual = ManualOnly,
        Sample = ManualOnly,
        ImportNow = PollingOnSchedule,
        Scheduled = PollingOnSchedule,
        Import = PollingOnSchedule,
        AutomaticImport = ListeningOnData,
        New = ListeningOnData,
        Both = ListeningOnData,
        // an import fed from a log file, which has no polling (067's ODBC configuration turns its polling tab off)
        [EnumMember]
        LogFile = 4,
    }
}
