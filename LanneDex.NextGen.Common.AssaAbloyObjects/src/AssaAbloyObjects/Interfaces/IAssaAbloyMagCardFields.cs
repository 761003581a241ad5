/*
 * Defines the contract for a magnetic-card field layout: the shared object and data-service
 * members, template and enable flags, separator and field-selection flags for eight fields, an
 * integer offset and card length, and two strings, MagCardNumber and Result.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Mag card field layout; it is importable as an entity.
    /// </summary>
    public interface IAssaAbloyMagCardFields : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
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

		bool Template { get; set; }

		bool IncludeSeperator { get; set; }

		/// <summary>
		/// Sits beside the eight per-field flags, and the contract sets no precedence between this
		/// flag and them, so implementers define how they combine.
		/// </summary>
		bool IncludeAllMagFields { get; set; }

		bool MagField1 { get; set; }

		bool MagField2 { get; set; }

		bool MagField3 { get; set; }

		bool MagField4 { get; set; }

		bool MagField5 { get; set; }

		bool MagField6 { get; set; }

		bool MagField7 { get; set; }

		bool MagField8 { get; set; }

		/// <summary>
		/// Offset and CardLength are plain ints with no range stated here, so negative or oversized
		/// values aren't rejected at this level.
		/// </summary>
		int Offset { get; set; }

		int CardLength { get; set; }

		string MagCardNumber { get; set; }

		string Result { get; set; }
		#endregion Properties
	}
}
