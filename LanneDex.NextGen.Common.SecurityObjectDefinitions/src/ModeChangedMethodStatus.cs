using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Zone mode changed method status.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ModeChangedMethodStatus
    {
        /// <summary>
        /// Unknown mode changed method, could be the server started.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// No changed method.
        /// </summary>
        [EnumMember]
        None,

        /// <summary>
        /// A command caused the change.
        /// </summary>
        [EnumMember]
        Commmand,

        /// <summary>
        /// A cardholder (via a card swipe) caused the change.
        /// </summary>
        [EnumMember]
        Card,

        /// <summary>
        /// An event (like a Link Event) caused a change.
        /// </summary>
        [EnumMember]
        Event,

        /// <summary>
        /// A schedule start of end caused a change.
        /// </summary>
        [EnumMember]
        Schedule,

        /// <summary>
        /// A keypad command caused a change.
        /// </summary>
        [EnumMember]
        KeypadCommand

    }
}
