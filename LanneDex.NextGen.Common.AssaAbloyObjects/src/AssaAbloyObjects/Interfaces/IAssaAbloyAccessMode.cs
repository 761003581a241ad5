/*
 * Defines the contract for an access mode object, which adds the mode's own settings to the shared
 * object and data-service members: an enable flag, two AccessModeType values, and integer
 * AssaAbloyDoorID and ScheduleID.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    public interface IAssaAbloyAccessMode : IObject, IDataServiceObject
	{
		#region Properties

		string Description { get; set; }

		string Name { get; set; }

		System.Guid GUID { get; set; }

		int FolderID { get; set; }

		System.DateTime LastModifiedTime { get; }

		int LastModifiedByID { get; set; }

		int PartitionID { get; set; }

		bool Enabled { get; set; }

		AccessModeType AccessModeType { get; set; }

		/// <summary>
		/// Has the same enum type as AccessModeType, and nothing in the contract ties the two
		/// values together.
		/// </summary>
		AccessModeType AccessModeEnum { get; set; }

		int AssaAbloyDoorID { get; set; }

		int ScheduleID { get; set; }

		#endregion Properties
	}
}
