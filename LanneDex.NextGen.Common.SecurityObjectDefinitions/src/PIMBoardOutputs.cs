using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Output status of PIM Boards.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum PIMBoardOutputs
    {
        /// <remarks/>
        [EnumMember]
        SchlageWirelessDoorLatchRelay = -1,
        // names that callers use (107)
        [EnumMember]
        OutputOne = 0,
    }
}
