using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Output Modes.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum OutputModes
    {
        /// <summary>
        /// returned only if there is a problem with our algorithm
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// switch will do nothing.  Until we have a better idea of what disabled really entails, we suggest setting
        /// LinkMode to HoldOff and PulseTime and HoldTime to zero.  That will cause the Output to return a Inactive
        /// OutputState and an Off Indicator pattern.  If you are using a general purpose output, you might also
        /// consider an infinite momentary time?
        /// </summary>
        [EnumMember]
        Disabled = 1,

        /// <summary>
        /// Output etc. maps to StuffInformation.State.On, StuffInformation.Indication.On and GetOutputData.OutputState.Active
        /// </summary>
        [EnumMember]
        Continuous = 2,

        /// <summary>
        /// null, hopefully we don't get here
        /// </summary>
        [EnumMember]
        FastFlash = 3,

        /// <summary>
        /// null, hopefully we don't get here
        /// </summary>
        [EnumMember]
        SlowFlash = 4,
        // names that callers use (113)
        [EnumMember]
        Standby = 5,
        [EnumMember]
        Unlocked = 6,

    }
}
