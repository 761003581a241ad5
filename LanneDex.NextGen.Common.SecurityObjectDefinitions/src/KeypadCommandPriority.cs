using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Keypad Priority
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum KeypadCommandPriority
    {
        /// <remarks/>
        [EnumMember]
        VeryLow = 25,

        /// <remarks/>
        [EnumMember]
        Low = 50,

        /// <remarks/>
        [EnumMember]
        MediumLow = 75,

        /// <remarks/>
        [EnumMember]
        Medium = 100,

        /// <remarks/>
        [EnumMember]
        MediumHigh = 125,

        /// <remarks/>
        [EnumMember]
        High = 150,

        /// <remarks/>
        [EnumMember]
        VeryHigh = 175,

        /// <remarks/>
        [EnumMember]
        Critical = 0
    }
}
