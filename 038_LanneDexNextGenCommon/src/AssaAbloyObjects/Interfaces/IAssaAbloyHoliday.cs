namespace LanneDex.NextGen.Common.PriraVia
{
    using System;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Contract for a holiday record; HolidayID is read-only here.
    /// </summary>
    public interface ISolriRexHoliday : IObject, IDataServiceObject
	{
		#region Properties

		Guid GUID { get; set; }

		DateTime LastModifiedTime { get; }

		string HolidayID { get; }
		#endregion Properties
	}
}
