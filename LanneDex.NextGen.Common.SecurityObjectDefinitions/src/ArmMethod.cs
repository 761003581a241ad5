using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents an ArmMethod
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ArmMethod
    {
        /// <summary>
        /// None
        /// </summary>
        [EnumMember]
        None = 1,

        /// <summary>
        /// KeyPressAndClearance
        /// </summary>
        [EnumMember]
        KeyPressAndClearance = 2,

        /// <summary>
        /// ActiveInputAndClearance
        /// </summary>
        [EnumMember]
        ActiveInputAndClearance = 3,

        /// <summary>
        /// KeyPressClearanceAndPersonnelGroup
        /// </summary>
        [EnumMember]
        KeyPressClearanceAndPersonnelGroup = 4,

        /// <summary>
        /// ActiveInputClearanceAndPersonnelGroup
        /// </summary>
        [EnumMember]
        ActiveInputClearanceAndPersonnelGroup = 5
    }
}
