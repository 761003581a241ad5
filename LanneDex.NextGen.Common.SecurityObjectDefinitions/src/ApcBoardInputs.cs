using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents ApcBoardInputs
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ApcBoardInputs
    {
        /// <summary>
        /// ApC board tamper
        /// </summary>
        [EnumMember]
        ApCInputTamper = -1,

        /// <summary>
        /// ApC board AC power failure
        /// </summary>
        [EnumMember]
        ApCAcPowerFailure = -2,

        /// <summary>
        /// ApC board comm failure
        /// </summary>
        [EnumMember]
        ApCCommFail = -3,
    }
}
