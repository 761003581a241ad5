/*
 * Defines the contract for a contact scheduler: the shared object and data-service members, a
 * template flag, seven weekday flags, four contact times held as strings, a SchedulerType and an
 * integer SleepPeriod.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    using System;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    public interface IAssaAbloyScheduler : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
	{
		#region Properties

		string Description { get; set; }

		string Name { get; set; }

		System.Guid GUID { get; set; }

		int FolderID { get; set; }

		System.DateTime LastModifiedTime { get; }

		int LastModifiedByID { get; set; }

		int PartitionID { get; set; }

		bool Template { get; set; }

		bool Monday { get; set; }

		bool Tuesday { get; set; }

		bool Wednesday { get; set; }

		bool Thursday { get; set; }

		bool Friday { get; set; }

		bool Saturday { get; set; }

		bool Sunday { get; set; }

		/// <summary>
		/// Contact times are plain strings, so the contract imposes no time format; any parsing or
		/// validation is left to the implementation or its callers.
		/// </summary>
		string ContactTime1 { get; set; }

		string ContactTime2 { get; set; }

		string ContactTime3 { get; set; }

		string ContactTime4 { get; set; }

		/// <summary>
		/// Simple is the enum's first member, so it is the default SchedulerType.
		/// </summary>
		SchedulerType SchedulerType { get; set; }

		int SleepPeriod { get; set; }

		#endregion Properties
	}
}
