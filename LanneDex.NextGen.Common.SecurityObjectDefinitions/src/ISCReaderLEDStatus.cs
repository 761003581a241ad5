namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Contains values related to the LED status of the ISC reader.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISCReaderLEDStatus : byte
    {
        /// <summary>
        /// Backed by byte, so every value must stay within 0 to 255; zero marks an unreported LED
        /// state.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        On = 1,
        [EnumMember]
        Off = 2,
        [EnumMember]
        Slow = 3,
        [EnumMember]
        Fast = 4,
        [EnumMember]
        Alternate = 5
    }
}
