using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents an AutoDimTimeout
    /// </summary>
    public enum AutoDimTimeout
    {
        /// <summary>
        /// Backlight is continuously on.
        /// </summary>
        [EnumMember]
        TNoDimming = -1,

        /// <summary>
        /// Backlight stays on for 5 seconds after last key press.
        /// </summary>
        [EnumMember]
        T5Seconds = 5,

        /// <summary>
        /// Backlight stays on for 30 seconds after last key press
        /// </summary>
        [EnumMember]
        T30Seconds = 30,

        /// <summary>
        /// Backlight stays on for 2 minutes (120 seconds) after last key press
        /// </summary>
        [EnumMember]
        T2Minutes = 120,

        /// <summary>
        /// Backlight stays on for 10 minutes (600 seconds) after last key press
        /// </summary>
        [EnumMember]
        T10Minutes = 600,

        /// <summary>
        /// Backlight stays on for 30 minutes (1800 seconds) after last key press
        /// </summary>
        [EnumMember]
        T30Minutes = 1800,
    }
}
