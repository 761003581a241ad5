using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// The reason why driver is started or stopped.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum DriverStatus
    {
        /// <summary>
        /// Driver normal start and stop reason is not available.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Driver is starting or started.
        /// </summary>
        [EnumMember]
        Running,

        /// <summary>
        /// Driver stopped normally.
        /// </summary>
        [EnumMember]
        NormalShutdown,

        /// <summary>
        /// Driver stopped unexpectedly.
        /// </summary>
        [EnumMember]
        AbnormalShutdown,

        /// <summary>
        /// The driver shuts down because the system variables have changed.
        /// </summary>
        [EnumMember]
        SystemVariableChanged,

        /// <summary>
        /// The driver shuts down because the configuration has changed.
        /// </summary>
        [EnumMember]
        ConfigurationChanged,

        /// <summary>
        /// The driver shuts down because the personnel database has changed.
        /// </summary>
        [EnumMember]
        PersonnelChanged,
    }
}
