using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Minimum valid values
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum MinValues : long
    {
        /// <summary>
        /// The minimum value for TimeSpan
        /// </summary>
        [EnumMember]
        TimeSpan = int.MinValue,
        
        /// <summary>
        /// The minimum value for Int32
        /// </summary>
        [EnumMember]
        Int32 = int.MinValue,
        
        /// <summary>
        /// The minimum value for Int16
        /// </summary>
        [EnumMember]
        Int16 = short.MinValue,
        
        /// <summary>
        /// The minimum Value for DateTime
        /// </summary>
        [EnumMember]
        DateTime = int.MinValue
    }
}
