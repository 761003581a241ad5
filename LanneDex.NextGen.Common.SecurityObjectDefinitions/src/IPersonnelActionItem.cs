using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	/// <summary>
	/// Trigger tied to a person; DoorID, ElevatorID and ScheduleID choose what it acts on.
	/// </summary>
	[Guid("A3296317-C97B-4102-8171-344A76C6F07A")]
	[ComVisible(true)]
	public interface IPersonnelActionItem : IObject, IDataServiceObject, IImportable
	{
		int PersonnelID { get; set; }
		int EventID { get; set; }
		bool IsValidated { get; set; }

		/// <summary>
		/// The name of the personnel object to allow the UI to build a filter
		/// based on personnel.name.
		/// </summary>
		string PersonnelName { get; set; }
		
		//CF specific properties
		ObjectKey EventKey { get; set; }

		int DoorID { get; set; }
		int ElevatorID { get; set; }
		int ScheduleID { get; set; }
		/// <summary>
		/// Read-only, resolved by the implementation from the IDs below.
		/// </summary>
		DataServiceObject ItemTarget { get; }
		ObjectKey TimeZoneKey { get; }
		string MessageType { get; set; }

		/// <summary>
		/// Returns the event named by EventID or EventKey.
		/// </summary>
		IXFEvent GetEvent();
	}
}
