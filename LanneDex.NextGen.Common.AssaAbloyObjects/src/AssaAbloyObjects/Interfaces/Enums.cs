namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    using System;
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.Shared;

	/// <summary>
	/// Bit flags, so several options combine in one value; each member must keep its own bit, and
	/// DownloadBegin and DownloadEnd sit in high bits clear of the option bits.
	/// </summary>
	[Flags]
	[DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
	public enum AssaAbloyDSRDownloadOptions
	{
		None = 0,
		DeleteAllProvisioningData = 1,
		DownloadAllProvisioningData = 2,
		DownloadActiveDoorCauses = 4,
		AddMissingAccessPoints = 8,
		DownloadDefaultDoorCauses =16,
		DownloadBegin = 0x4000,
		DownloadEnd = 0x8000,
		// the driver's names: a resync's or restart's download, and the bit of a download that
		// starts over after the queues were cleared
		StartOver = 0x20,
		// the client's resync adds it to every selection: the download leaves the root controller as it is
		IgnoreRootController = 0x40,
		All = DownloadAllProvisioningData | DownloadActiveDoorCauses | DownloadDefaultDoorCauses,
		Default = DownloadBegin | All | DownloadEnd,
	}

	/// <summary>
	/// Members use implicit ordinal values, so inserting or reordering them changes the serialized
	/// and stored numbers; append new members at the end.
	/// </summary>
	[DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
	[ObjectFilters("AssaAbloyReader:Pending,Synchronized,Out_of_Sync")]
	public enum SyncStatus
	{
		/// <summary>
		/// Unknown is value 0, so an unset field reads as Unknown.
		/// </summary>
		[EnumMember] Unknown,
		[EnumMember] Pending,
		[EnumMember] Synchronized,
		[EnumMember] Out_of_Sync,
		[EnumMember] Cleared,
	}

	[DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
	[ObjectFilters("AssaAbloyReader:Low,Normal")]
	public enum BatteryStatus
	{
		[EnumMember] Unknown,
		[EnumMember] VeryLow,
		[EnumMember] Low,
		[EnumMember] Normal,
	}

	[DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
	public enum LogState
    {
		[EnumMember] NA,
		[EnumMember] Procesing,
		[EnumMember] Complete,
		[EnumMember] New,
		// the states the driver gives a battery reader's log retrieval
		[EnumMember] RetrievalUnsuccessful,
		[EnumMember] LowPriority,
		[EnumMember] FullHistoricalExceptLink,
	}

	[DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
	public enum SchedulerType
	{
		[EnumMember] Simple,
		[EnumMember] DayOfWeek,
		[EnumMember] CommUser,
		[EnumMember] AlwaysON,
		// the driver's constant-sleep schedulers
		[EnumMember] ENERGYSAVINGCONSTANT,
		[EnumMember] MINIMUMSLEEPTIMECONSTANT,
	}

	[DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
	[ObjectFilters("DoorServiceRouter:CommFail,Online")]
	public enum DoorServiceRouterStatus
	{
		[EnumMember]Unknown,
		[EnumMember]Online,
		[EnumMember]CommFail
	}

	[DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
	public enum DoorServiceRouterMonitorState
	{
		[EnumMember]Unknown,
		[EnumMember]Online,
		[EnumMember]CommFail,
		[EnumMember]DownloadComplete,
		[EnumMember]DownloadInProgress,
		[EnumMember]DownloadError,
		[EnumMember]Disabled
	}

	/// <summary>
	/// Members carry no EnumMember attribute, unlike the other data contract enums here.
	/// </summary>
	[DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
	public enum PassageRxMode
	{
		Unknown,
		HeldOpen,
		Open,
		Normal
	}

	[DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
	public enum DSRDownloadStatus
	{
		[EnumMember]Unknown,
		[EnumMember]Complete,
		[EnumMember]InProgress,
		[EnumMember]Error,
		[EnumMember]CriticalError,
		// no download running (the driver's state at start and after a communication failure)
		[EnumMember]Idle
	}

	/// <summary>
	/// Backed by short and marked Serializable rather than a data contract, so values must stay
	/// within the short range.
	/// </summary>
	[Serializable]
	public enum DiscoverReaderStates : short
	{
		Unknown,
		Pending,
		InProgress,
		Succeeded,
		Failed
	}

	[DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
	public enum AssaAbloyReaderType
	{
		/// <summary>
		/// Unknown is pinned to -1 so that Mag and Prox keep the explicit values 0 and 1.
		/// </summary>
		[EnumMember]Unknown = -1,
		[EnumMember]Mag = 0,
		[EnumMember]Prox = 1
	}

	[DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
	public enum ClearanceModeType
	{
		[EnumMember]CommUser,
		[EnumMember]DeadBoltOverride,
		[EnumMember]DoubleSwipe,
		// the driver's wake-up and UAPM authorizations
		[EnumMember]WAKE_UP,
		[EnumMember]UAPM,
	}

	[DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
	public enum AccessModeType
	{
		[EnumMember]FirstPersonThrough,
		[EnumMember]AutoUnlock,
		[EnumMember]DoubleSwipe,
		// an interlocked door, which the DSR unlocks as it does an auto-unlock one
		[EnumMember]INTERLOCK,
	}
}
