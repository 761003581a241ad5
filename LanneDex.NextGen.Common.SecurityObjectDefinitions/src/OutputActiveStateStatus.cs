using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Active in profile
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum OutputActiveStateStatus
    {
        /// <summary>
        /// Unknown, not sure why yet...
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// This one has a few actions needed when a profile goes active.  Most of these are processed by the following
        /// performance hints: OutputActiveStateChanged and OutputProfileChanged
        /// </summary>
        [EnumMember]
        Latched,

        /// <summary>
        /// Prefer TrackLink
        /// </summary>
        [EnumMember]
        Momentary,

        /// <summary>
        /// Generally used for Track style links.  These might not have momentary timers, as they seem to be handled differently in the field.
        /// </summary>
        [EnumMember]
        TrackLink,
        // names that callers use (113)
        [EnumMember]
        Inactive = 4,
    }
}
