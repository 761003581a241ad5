/*
 * Serializable codes 0 to 17 naming object classes, from readers and doors through personnel,
 * clearances and credentials to controllers and system variables.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	/// <summary>
	/// Class types that are used in the 'HardwareResponseParser', and defined appropriately where they are needed.
	/// </summary>
	[DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum HardwareAuditClassTypes
	{
		/// <summary>
		/// Zero, so an unset or default value reads as Unknown.
		/// </summary>
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		Reader = 1,
		[EnumMember]
		Door = 2,
		[EnumMember]
		DoorGroup = 3,
		/// <summary>
		/// A group and its members are separate classes, for example DoorGroup is 3 and
		/// DoorGroupMember is 4.
		/// </summary>
		[EnumMember]
		DoorGroupMember = 4,
		[EnumMember]
		Elevator = 5,
		[EnumMember]
		ElevatorGroup = 6,
		[EnumMember]
		ElevatorGroupMember = 7,
		[EnumMember]
		ScheduleItem = 8,
		[EnumMember]
		Clearance = 9,
		[EnumMember]
		Personnel = 10,
		[EnumMember]
		PersonnelClearancePair = 11,
		[EnumMember]
		Credential = 12,
		[EnumMember]
		ClearanceItem = 13,
		[EnumMember]
		ApcController = 14,
		[EnumMember]
		IStarController = 15,
        [EnumMember]
        ISCController = 16,
		[EnumMember]
		SystemVariables = 17
	}
}
