/*
 * Defines one entry of a clearance: the owning ClearanceID, a ScheduleID, target IDs for a door,
 * elevator or floor or their groups, plus audit fields and processing counters.
 */
using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("5827B68D-503E-45b4-8329-2455B682C0E0")]
	[ComVisible(true)]
	public interface IClearanceItem : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
		Guid GUID { get; set; }
		Boolean Protected { get; set; }
		DateTime LastModifiedTime { get; set; }
		Int32 LastModifiedByID { get; set; }
		Int32 ClearanceID { get; set; }
		Int32 DoorID { get; set; }
		Int32 DoorGroupID { get; set; }
		Int32 ElevatorID { get; set; }
		Int32 ElevatorGroupID { get; set; }
		Int32 FloorID { get; set; }
		Int32 FloorGroupID { get; set; }
		Int32 ScheduleID { get; set; }
		/// <summary>
		/// A read-only back-reference to the owning IClearance, whose NewClearanceItem returns
		/// instances of this interface.
		/// </summary>
		IClearance Parent { get; }
		String Name { get; set; }
		Int32 ProcessingOrder { get; set; }
		Int32 NumberOfChangesThisTransaction { get; set; }
		/// <summary>
		/// Typed as the concrete DataServiceObject class rather than an interface.
		/// </summary>
		DataServiceObject ItemTarget { get; }
	}
}
