using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Options
	/// </summary>
	[Serializable]
	[XmlRoot(Namespace = @"http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
	[Flags]
	[DataContract(Namespace = " LanneDex.CrossFire.Common.Core")]
	public enum CollectionOptions
	{
		/// <summary>
		/// None
		/// </summary>
		[EnumMember()]
		None = 0x0000,
		
		/// <summary>
		/// PopulatePropertyCacheFields
		/// </summary>
		[EnumMember()]
		PopulatePropertyCacheFields = 0x0001,

		/// <summary>
		/// PopulateLookupFields
		/// </summary>
		[EnumMember()]
		PopulateLookupFields = 0x0002,

		/// <summary>
		/// ExactColumnReturn
		/// </summary>
		[EnumMember()]
		ExactColumnReturn = 0x004, 

		/// <summary>
		/// AsynchronousPaging
		/// </summary>
		[EnumMember()]
		AsynchronousPaging = 0x0008,

		/// <summary>
		/// TranslateEnumValues
		/// </summary>
		[EnumMember()]
		TranslateEnumValues = 0x0010,

		/// <summary>
		/// CountOnly
		/// </summary>
		[EnumMember()]
		CountOnly = 0x0020,

		/// <summary>
		/// ApplyCriteriaToChildTables
		/// </summary>
		[EnumMember()]
		ApplyCriteriaToChildTables = 0x0040,

		/// <summary>
		/// WriteSchemaAsXml
		/// </summary>
		[EnumMember()]
		WriteSchemaAsXml = 0x0080,

		/// <summary>
		/// FilterByPartitionResponsibility
		/// </summary>
		[EnumMember()]
		FilterByPartitionResponsibility = 0x0100,

		/// <summary>
		/// InvariantFormatting
		/// </summary>
		[EnumMember()]
		InvariantFormatting = 0x0200,
		
		/// <summary>
		/// CountAll
		/// </summary>
		[EnumMember()]
		CountAll = 0x420 | CollectionOptions.CountOnly,

		// This option should not be used directly by SDK developers/users.  
		// It is used by the DataAccess framework to override DataProvider criteria marked Global
		/// <summary>
		/// Return results that would otherwise be visible due to item-level rights.
		/// </summary>
		[EnumMember()]
		GlobalOnly = 0x0800,

		// This option should not be used directly by SDK developers/users.  
		/// <summary>
		/// Return result ignoring Object Key Tag Properties Options.  This should only be used in
		/// AdvancedDataProvider environments, not in normal operation.
		/// </summary>
		[EnumMember()]
		IgnoreObjectKeyTagProperties = 0x1000,

		/// <summary>
		/// Restrict the the data the middle tier session will cache for proxies in multi-tier mode.
		/// </summary>
		[EnumMember()]
		RestrictSasProxy = 0x2000,

		/// <summary>
		/// When a collection is populated asynchronously via CoreCollection.AsynchronousPageRows,
		/// calling CoreCollection.AsynchronousGetTotalRows does not fire the AsynchronousPageComplete
		/// event because the DataProvider did not run a query to calculate the total.  In this case
		/// calling CoreCollection.AsynchronousGetPercentComplete will return 100% and CoreCollection.IsLoaded
		/// will be true even though the collection is still loading.
		/// </summary>
		[EnumMember()]
		SupressTotal = 0x4000,

		/// <summary>
		/// Asserts that command properties that are listed in log data source will not be processed
		/// by the DataProvider but simply returned in the results. Therefore, they should not be persisted
		/// into the database.
		/// </summary>
		[EnumMember()]
		SasOnlyProperties = 0x8000
	}
}
