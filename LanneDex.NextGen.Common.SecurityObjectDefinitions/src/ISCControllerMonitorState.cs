using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	/// <summary>
	/// Unknown is 0, so a default value reads as Unknown.
	/// </summary>
	[DataContractAttribute(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISCControllerMonitorState
    {
       [EnumMember]
       Unknown = 0,
	   [EnumMember]
       Online = 1,
	   [EnumMember]
       Disabled = 2,
	   [EnumMember]
       PowerFail = 3,
	   [EnumMember]
       BatteryTrouble = 4,
	   [EnumMember]
       Tamper = 5,
	   [EnumMember]
       DownloadError = 6,
	   [EnumMember]
       CommFail = 7,
       // states 113's controller and 107's component name: the panel reported offline, a
       // download waiting to be sent
	   [EnumMember]
       Offline = 8,
	   [EnumMember]
       DownloadPending = 9
    }
}
