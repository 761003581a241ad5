using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{

    /// <summary>
    /// Various reasons why a piece of hardware (currently controllers) must operate in online mode.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum OnlineOnlyReason
    {
        /// <summary>
        /// For one reason or another, we cannot say why this was set to online mode... Host restored state, hardware? not sure.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// The hardware is in a different time zone than defined in security.  We can use this to implement cross-panel actions
        /// </summary>
        [EnumMember]
        TimeZoneMismatch,

        /// <summary>
        /// The firmware does not support what we're doing.  Only a subset of use cases are handled this way.
        /// </summary>
        [EnumMember]
        NoFirmwareSupport,

        /// <summary>
        /// This controller is being talked to by at least one other host.  We have to be vigilant in monitoring those hosts in the event they get disconnected.
        /// </summary>
        [EnumMember]
        CrossPanelAction,

        /// <summary>
        /// There is something misconfigured on the database side, such as a wrong server id on a model, etc.
        /// </summary>
        [EnumMember]
        InvalidConfiguration,
        // names that callers use (113)
        [EnumMember]
        None = 5,
    }
}
