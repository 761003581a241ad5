using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents a DisarmMethod
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DisarmMethod
    {
        /// <summary>
        /// None.
        /// </summary>
        [EnumMember]
        None = 1,

        /// <summary>
        /// Clearance only.
        /// </summary>
        [EnumMember]
        ClearanceOnly = 2,

        /// <summary>
        /// ClearanceAndActiveInput.
        /// </summary>
        [EnumMember]
        ClearanceAndActiveInput = 3,

        /// <summary>
        /// ClearanceAndPersonnelGroup.
        /// </summary>
        [EnumMember]
        ClearanceAndPersonnelGroup = 4,

        /// <summary>
        /// ClearanceActiveInputAndPersonnelGroup.
        /// </summary>
        [EnumMember]
        ClearanceActiveInputAndPersonnelGroup = 5,
    }
}
