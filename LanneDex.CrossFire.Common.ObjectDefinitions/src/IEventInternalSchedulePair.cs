using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IEventInternalSchedulePair Interface
	/// <summary>
	/// The interface definition for the EventInternalSchedulePair object.
	/// This interface contains definition of generated and common methods.
	/// </summary>
	[ComVisible(true), Guid("E434F091-53EE-458d-94B9-0A3837798288")]
	public interface IEventInternalSchedulePair : IObject, IDataServiceObject
	{
		/// <summary>
		/// Gets or sets the GUID for the EventInternalSchedulePair object.
		/// </summary>
		Guid GUID
		{
			// Stable identity of the pair, apart from its numeric keys.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the schedule id of schedule type.
		/// </summary>
		int ScheduleID
		{
			// ID of the schedule; which kind of schedule it is follows from ObjectType.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the event id.
		/// </summary>
		int SourceEventId
		{
			// ID of the event that this schedule pair belongs to.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the object type.
		/// </summary>
		EventSchedulePairType ObjectType
		{
			// Decides how ScheduleID is interpreted.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the event duration.
		/// </summary>
		double Duration
		{
			// A double; the unit is not fixed by this interface.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the event status flag.
		/// </summary>
		int StatusFlag
		{
			// An integer status flag; its values are defined by the implementation.
			get;
			set;
		}
	}
	#endregion
}
