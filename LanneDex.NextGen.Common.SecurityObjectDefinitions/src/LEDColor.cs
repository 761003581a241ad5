using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Reader LED color statuses
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum LEDColor
    {
        /// <summary>
        /// UNlit Reader LED
        /// </summary>
        [EnumMember]
        Unlit, 
        /// <summary>
        /// Solid Reader LED
        /// </summary>
        [EnumMember]
        SolidRed, 
        /// <summary>
        /// Solid Reader LED
        /// </summary>
        [EnumMember]
        SolidGreen, 
        /// <summary>
        /// Solid Reader LED
        /// </summary>
        [EnumMember]
        SolidAmber, 
        /// <summary>
        /// Solid Reader LED
        /// </summary>
        [EnumMember]
        SolidBlue,
        // names that callers use (113)
    }
}
