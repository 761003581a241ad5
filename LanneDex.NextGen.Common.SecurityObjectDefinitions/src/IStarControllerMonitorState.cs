/*
 * Lists the monitor states an iSTAR controller can report, as int values; the DataContract and
 * EnumMember attributes let the enum cross data contract serialization, where each member travels
 * by its name.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	using System.Runtime.Serialization;

	/// <summary>
	/// Contains values related to MonitorState property of the iSTAR controller object.
	/// </summary>
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
	public enum IStarControllerMonitorState : int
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
		BatteryLow = 4,
		[EnumMember]
		Tamper = 5,
		[EnumMember]
		DownloadError = 6,
		[EnumMember]
		DownloadInProgress = 7,
		[EnumMember]
		CommFail = 8,
		[EnumMember]
		DatabaseBackup = 9,
		[EnumMember]
		FAISupervisionState = 10,
		[EnumMember]
		FAIRelayControl = 11,
		[EnumMember]
		FAIKeySupervisionState = 12,
		[EnumMember]
		OnboardBatteryLow = 13,
		// names that callers use (107, 113)
		[EnumMember]
		BeingBooted = 16,
		/// <summary>
		/// Every member sets its number explicitly and the values skip 17 and 20 to 22, so adding
		/// or reordering members never shifts an existing value.
		/// </summary>
		[EnumMember]
		FirmwareCorrupted = 18,
		[EnumMember]
		ModePending = 19,
		[EnumMember]
		SCLineSecure = 23,
		[EnumMember]
		SCPending = 24,
		[EnumMember]
		SCPendingSmartCardLineSecure = 25,
		[EnumMember]
		UIOffline = 26,
	}
}
