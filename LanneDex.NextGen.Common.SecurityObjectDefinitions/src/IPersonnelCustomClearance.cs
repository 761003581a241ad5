/*
 * Declares a COM-visible record for a clearance built for one person. It combines activation and
 * expiration dates, each with its own use flag, with integer IDs for the person, the partitions, a
 * schedule and the door, elevator or floor items.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("D966FA7E-4B9B-4028-AE55-426359D51F17")]
	[ComVisible(true)]
	public interface IPersonnelCustomClearance : IObject, IDataServiceObject
	{
		String PersonnelName { get; set; }
		String Name { get; set; }
		String Description { get; set; }
		Guid GUID { get; set; }
		DateTime ActivationDate { get; set; }
		DateTime ExpirationDate { get; set; }
		Boolean UseActivationDate { get; set; }
		Boolean UseExpirationDate { get; set; }
		int PartitionID { get; set; }
		int PersonnelPartitionID { get; set; }
		int ClearanceID { get; set; }
		int PersonnelID { get; set; }
		/// <summary>
		/// Doors, elevators and floors each have a single-item ID and a group ID, giving six target
		/// slots.
		/// </summary>
		int DoorID { get; set; }
		int DoorGroupID { get; set; }
		int ElevatorID { get; set; }
		int ElevatorGroupID { get; set; }
		int FloorID { get; set; }
		int FloorGroupID { get; set; }
		int ScheduleID { get; set; }
		/// <summary>
		/// These four members have only getters, so the controller type, access type and item
		/// identity cannot be assigned through them.
		/// </summary>
		Type ControllerClassType { get; }
		CustomClearanceAccessType AccessType { get; }
		String ClearanceItemName { get; }
		ObjectKey ClearanceItemObjectKey { get; }
	}
}
