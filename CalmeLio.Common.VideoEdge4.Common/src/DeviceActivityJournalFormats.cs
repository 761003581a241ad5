/*
 * Declares the codes for device-activity, system-activity and system-error journal entries, each
 * family split into a tags enum, a message-format enum and a logged-code enum. All but
 * UnitStatusMessages are data contracts, so DataContractSerializer writes their values by member
 * name. DeviceActivityMessageFormats and JournalLogDeviceStateCodes share the same fourteen event
 * names at the same numbers. The 5540 format values match resource keys ending in 5540.
 */
namespace CalmeLio.Common.VideoEdge4.Common
{
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using CalmeLio.Common.VideoEdge4.Common.Properties;
	using System.Runtime.Serialization;

	#region enums

	[DataContract(Namespace = "CalmeLio.Common.VideoEdge4.Common")]
	public enum DeviceActivityJournalTags
	{
		[EnumMember]
		DeviceStateCode,

		[EnumMember]
		ActivityCode,

		[EnumMember]
		ActionCode
	}

	[DataContract(Namespace = "CalmeLio.Common.VideoEdge4.Common")]
	public enum DeviceActivityMessageFormats
	{
		[EnumMember]
		HardDriveFailure = 1,

		[EnumMember]
		Rebooted = 2,

		[EnumMember]
		RAIDDegraiding = 3,

		[EnumMember]
		SwitchedToBackupServer = 4,

		[EnumMember]
		FailoverOccurred = 5,

		[EnumMember]
		Overheating = 6,

		[EnumMember]
		BeginDryContact = 7,

		[EnumMember]
		EndDryContact = 8,

		[EnumMember]
		BeginUserAlarm = 9,

		[EnumMember]
		EndUserAlarm = 10,

		[EnumMember]
		RecorderStateNormal = 11,

		[EnumMember]
		StorageStatusNormal = 12,

		[EnumMember]
		ProtectionStatusNone = 13,

		[EnumMember]
		ProtectionStatusMonitor = 14,
	}

	[DataContract(Namespace = "CalmeLio.Common.VideoEdge4.Common")]
	public enum JournalLogDeviceStateCodes
	{
		/// <summary>
		/// Unknown is 0 and has no EnumMember, so DataContractSerializer rejects it. The members
		/// after it are numbered implicitly from 1, so HardDriveFailure is 1 and
		/// ProtectionStatusMonitor is 14, matching DeviceActivityMessageFormats value for value.
		/// Inserting or reordering a member here breaks that match.
		/// </summary>
		Unknown,

		[EnumMember]
		HardDriveFailure,

		[EnumMember]
		Rebooted,

		[EnumMember]
		RAIDDegraiding,

		[EnumMember]
		SwitchedToBackupServer,

		[EnumMember]
		FailoverOccurred,

		[EnumMember]
		Overheating,

		[EnumMember]
		BeginDryContact,

		[EnumMember]
		EndDryContact,

		[EnumMember]
		BeginUserAlarm,

		[EnumMember]
		EndUserAlarm,

		[EnumMember]
		RecorderStateNormal,

		[EnumMember]
		StorageStatusNormal,

		[EnumMember]
		ProtectionStatusNone,

		[EnumMember]
		ProtectionStatusMonitor,

		// the connection states whose codes 026's server component shows with the online or offline image
		[EnumMember]
		Connected,

		/// <summary>
		/// Implicit numbering continues past 14: Connected is 15, Offline 16 and Reconnecting 17,
		/// values that DeviceActivityMessageFormats does not have.
		/// </summary>
		[EnumMember]
		Offline,

		[EnumMember]
		Reconnecting,
	}

	[DataContract(Namespace = "CalmeLio.Common.VideoEdge4.Common")]
	public enum SystemActivityJournalTags
	{
		[EnumMember]
		ActivityCode
	}

	[DataContract(Namespace = "CalmeLio.Common.VideoEdge4.Common")]
	public enum SystemActivityMessageFormats
	{
		/// <summary>
		/// Unknown is not an EnumMember and cannot be serialized. DriverActivity's 5540 matches the
		/// SystemActivityFormatString_5540 resource key.
		/// </summary>
		Unknown = 0,

		[EnumMember]
		DriverActivity = 5540
	}

	[DataContract(Namespace = "CalmeLio.Common.VideoEdge4.Common")]
	public enum JournalLogSystemActivityCodes
	{
		/// <summary>
		/// Here Unknown is marked EnumMember and does serialize. The values follow declaration
		/// order, from 0 to 2.
		/// </summary>
		[EnumMember]
		Unknown,

		[EnumMember]
		Started,

		[EnumMember]
		Shutdown
	}

	[DataContract(Namespace = "CalmeLio.Common.VideoEdge4.Common")]
	public enum SystemErrorJournalTags
	{
		[EnumMember]
		ActivityCode
	}

	[DataContract(Namespace = "CalmeLio.Common.VideoEdge4.Common")]
	public enum SystemErrorMessageFormats
	{
		Unknown = 0,

		[EnumMember]
		DriverError = 5540
	}

	[DataContract(Namespace = "CalmeLio.Common.VideoEdge4.Common")]
	public enum JournalLogSystemErrorCodes
	{
		[EnumMember]
		Unknown,

		[EnumMember]
		Start,

		[EnumMember]
		Shutdown
	}

	/// <summary>
	/// With no DataContract attribute, this enum is not part of the serialized contract.
	/// </summary>
	public enum UnitStatusMessages
	{
		NoMsg = 0,

		VideoRetrieval = 1
	}

	#endregion
}
