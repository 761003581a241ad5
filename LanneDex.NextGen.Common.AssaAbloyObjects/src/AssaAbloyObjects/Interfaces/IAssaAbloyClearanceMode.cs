/*
 * Defines the contract for a clearance mode object: the shared object and data-service members, an
 * enable flag, two ClearanceModeType values and an integer ClearanceID.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    public interface IAssaAbloyClearanceMode : IObject, IDataServiceObject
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

		ClearanceModeType ClearanceModeType { get; set; }

		/// <summary>
		/// Has the same enum type as ClearanceModeType; the contract links the two in no way, so an
		/// implementer decides whether they stay equal.
		/// </summary>
		ClearanceModeType ClearanceModeEnum { get; set; }

		int ClearanceID { get; set; }

		#endregion Properties
	}
}
