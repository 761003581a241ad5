/*
 * Defines the contract for a card format object: the shared object and data-service members, an
 * enable flag, and two integer format IDs, CHUIDFormatID and CardFormatID.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    public interface IAssaAbloyCardFormat : IObject, IDataServiceObject
	{
		#region Properties

		string Description { get; set; }

		string Name { get; set; }

		System.Guid GUID { get; set; }

		int FolderID { get; set; }

		/// <summary>
		/// Get-only here, so callers working through this contract can read the modification time
		/// but not set it.
		/// </summary>
		System.DateTime LastModifiedTime { get; }

		int LastModifiedByID { get; set; }

		int PartitionID { get; set; }

		bool Enabled { get; set; }

		int CHUIDFormatID { get; set; }

		int CardFormatID { get; set; }

		#endregion Properties
	}
}
