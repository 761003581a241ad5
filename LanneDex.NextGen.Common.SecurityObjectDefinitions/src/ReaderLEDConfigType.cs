using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Use in conjunction with reader feedback mode to describe the typical mode status indications for the case where reader feedback is not enabled
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ReaderLEDConfigType : byte
    {
        /// <summary>
        /// Unknown reader LED config type
        /// </summary>
        [EnumMember]
        Unknown = 0xff,
        
        /// <summary>
        /// (unknown LED configuration
        /// </summary>
        [EnumMember]
        Norm1Off2Off = 0x00,

        /// <summary>
        /// (Typical disarmed LED configuration) Reader LED 1 on - red, Reader LED 2 off
        /// </summary>
        [EnumMember]
        Norm1On2Off = 0x01,

        /// <summary>
        /// (Typical armed LED configuration) Reader LED 1 off, Reader LED on - green
        /// </summary>
        [EnumMember]
        Norm1Off2On = 0x02,
        
        /// <summary>
        /// Reader LED 1 on - green, Reader LED on - green
        /// </summary>
        [EnumMember]
        Norm1On2On = 0x03,
    }
}
