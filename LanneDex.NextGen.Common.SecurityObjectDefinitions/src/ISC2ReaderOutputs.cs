/*
 * Numbers reader outputs from -1 through 2, with the two door locks at -1 and 0.
 */
using System.Runtime.Serialization;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContractAttribute(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISC2ReaderOutputs
	{
		[EnumMember]
        DoorLock1 = -1,
		/// <summary>
		/// DoorLock2 takes 0, so it is the default value of the enum.
		/// </summary>
		[EnumMember]
        DoorLock2 = 0,
		[EnumMember]
		Output1   = 1,
		[EnumMember]
		Output2   = 2,
	}
}
