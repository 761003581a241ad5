using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents AperioHubBoardOutputs
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum AperioHubBoardOutputs
    {
        /// <summary>
        /// Aperio door latch relay output
        /// </summary>
        [EnumMember]
        AperioDoorLatchRelay = -1,
        // names that callers use (107)
        [EnumMember]
        LEDFeedback = 0,
    }
}
