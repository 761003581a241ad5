/*
 * Defines a minimal holiday contract: besides the shared object and data-service members, it
 * exposes only a GUID, a read-only modification time and a read-only string HolidayID.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    using System;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    public interface IAssaAbloyHoliday : IObject, IDataServiceObject
	{
		#region Properties

		Guid GUID { get; set; }

		DateTime LastModifiedTime { get; }

		string HolidayID { get; }
		#endregion Properties
	}
}
