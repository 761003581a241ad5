/*
 * Links a controller to a holiday list and has its own identity, audit, folder and partition
 * fields. The controller and the holiday list are each given by an ID and an ObjectKey.
 */
using System;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("3456E9F7-78B0-4422-ABF9-5C53677A02CC")]
	[ComVisible(true)]
	public interface IControllerHolidayList : IObject, IDataServiceObject
	{
		String Name { get; set; }
		String Description { get; set; }
		Guid GUID { get; set; }
		Boolean Protected { get; set; }
		Int32 PartitionID { get; set; }
		DateTime LastModifiedTime { get; set; }
		Int32 LastModifiedByID { get; set; }
		Boolean Enabled { get; set; }
		Int32 FolderID { get; set; }
		Boolean Template { get; set; }
		ObjectKey PartitionKey { get; set; }

		// Controller
		Int32 ControllerID { get; set; }
		/// <summary>
		/// Read-only, unlike HolidayListObjectKey, which is settable.
		/// </summary>
		ObjectKey ControllerObjectKey { get; }
		/// <summary>
		/// Held as a String here, whereas IControllerActionView keeps its controller class type as
		/// a System.Type.
		/// </summary>
		String ControllerClassType { get; set; }

		// Holiday List
		Int32 HolidayListID { get; set; }
		ObjectKey HolidayListObjectKey { get; set; }
	}
}
