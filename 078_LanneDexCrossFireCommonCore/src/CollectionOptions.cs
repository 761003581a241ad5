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
		SasOnlyProperties = 0x8000,

		// Options that callers across the parts use, added after the original ones. The int that
		// CollectionCriteria stores has room for 15 more single bits: the 15 most used get them,
		// the others distinct values above the original 16 bits.
		[EnumMember()]
		RichObjects = 0x10000,
		[EnumMember()]
		IncludeEnabled = 0x20000,
		[EnumMember()]
		OmitProtected = 0x40000,
		[EnumMember()]
		UsePaging = 0x80000,
		[EnumMember()]
		UseConsistentModel = 0x100000,
		[EnumMember()]
		OnlyTopLevelObjects = 0x200000,
		[EnumMember()]
		IncludeAllVersions = 0x400000,
		[EnumMember()]
		RowCountsOnly = 0x800000,
		[EnumMember()]
		SAppendJoin = 0x1000000,
		[EnumMember()]
		NoContainer = 0x2000000,
		[EnumMember()]
		ReadOnly = 0x4000000,
		[EnumMember()]
		IgnorePartition = 0x8000000,
		[EnumMember()]
		SupportComplex = 0x10000000,
		[EnumMember()]
		NoCache = 0x20000000,
		[EnumMember()]
		IgnoreLoadFilter = 0x40000000,
		[EnumMember()]
		RetrieveAll = 0x30000,
		[EnumMember()]
		Reserved = 0x60000,
		[EnumMember()]
		DontWait = 0x90000,
		[EnumMember()]
		Synchronous = 0xC0000,
		[EnumMember()]
		StartOnFirstItem = 0xF0000,
		[EnumMember()]
		ETMatchAll = 0x120000,
		[EnumMember()]
		IgnoreSecurity = 0x150000,
		[EnumMember()]
		SingleReadOnly = 0x180000,
		[EnumMember()]
		NoLoadAggregate = 0x1B0000,
		[EnumMember()]
		NoLoadReferences = 0x1E0000,
		[EnumMember()]
		NoDataCache = 0x210000,
		[EnumMember()]
		SupportLookup = 0x240000,
		[EnumMember()]
		OnlyRetrieveObjectCount = 0x270000,
		[EnumMember()]
		NoChildren = 0x2A0000,
		[EnumMember()]
		Static = 0x2D0000,
		[EnumMember()]
		NoLoadOnDemand = 0x300000,
		[EnumMember()]
		TracksChanges = 0x330000,
		[EnumMember()]
		NoPaging = 0x360000,
		[EnumMember()]
		Lazy = 0x390000,
		[EnumMember()]
		Paged = 0x3C0000,
		[EnumMember()]
		BypassSecurity = 0x3F0000,
		[EnumMember()]
		Default = 0x420000,
		[EnumMember()]
		EstimateKeyCount = 0x450000,
		[EnumMember()]
		IncludeKeys = 0x480000,
		[EnumMember()]
		NoReadOnlyInKeys = 0x4B0000,
		[EnumMember()]
		IncludeRowVersions = 0x4E0000,
		[EnumMember()]
		NoCommit = 0x510000,
		[EnumMember()]
		DistinctValues = 0x540000,
		[EnumMember()]
		IDsOnly = 0x570000,
		[EnumMember()]
		GenerateCache = 0x5A0000,
		[EnumMember()]
		SPageNoArgs = 0x5D0000,
		[EnumMember()]
		SkipCache = 0x600000,
		[EnumMember()]
		NoMoreLocalPersistentChanges = 0x630000,
		[EnumMember()]
		Cacheable = 0x660000,
		[EnumMember()]
		NoValidate = 0x690000,
		[EnumMember()]
		EnableCaching = 0x6C0000,
		[EnumMember()]
		CloneCollection = 0x6F0000,
		[EnumMember()]
		NeverReturnNull = 0x720000,
		[EnumMember()]
		NoPreLoad = 0x750000,
		[EnumMember()]
		NoDataLoading = 0x780000,
		[EnumMember()]
		Distinct = 0x7B0000,
		[EnumMember()]
		NewCollection = 0x7E0000,
		[EnumMember()]
		FillTable = 0x810000,
		[EnumMember()]
		LoadTableSchema = 0x840000,
		[EnumMember()]
		Count = 0x870000,
		[EnumMember()]
		ValuesOnly = 0x8A0000,
		[EnumMember()]
		NoCaching = 0x8D0000,
		[EnumMember()]
		OptimiseCollection = 0x900000,
		[EnumMember()]
		LoadConstructedObjects = 0x930000,
		[EnumMember()]
		Caching = 0x960000,
		[EnumMember()]
		AcceptConflicts = 0x990000,
		[EnumMember()]
		ForceCachedData = 0x9C0000,
		[EnumMember()]
		Finite = 0x9F0000,
		[EnumMember()]
		OperatorRightsEnforcementOn = 0xA20000,
		[EnumMember()]
		AllowSubclasses = 0xA50000,
		[EnumMember()]
		NoTracking = 0xA80000,
		[EnumMember()]
		IgnoreMaximumObjectLimits = 0xAB0000,
		[EnumMember()]
		NoRights = 0xAE0000,
		[EnumMember()]
		IncludeExtendedSelectionOptions = 0xB10000,
		[EnumMember()]
		NoLockCollection = 0xB40000,
		[EnumMember()]
		DefaultNoChangeTracking = 0xB70000,
		[EnumMember()]
		IncludePartitionedObjects = 0xBA0000,
		[EnumMember()]
		ExcludeHistory = 0xBD0000,
		[EnumMember()]
		BypassRouter = 0xC00000,
		[EnumMember()]
		CreateMissing = 0xC30000,
		[EnumMember()]
		UseValuesForEmptyCriteria = 0xC60000,
		[EnumMember()]
		ExtendedData = 0xC90000,
		[EnumMember()]
		SkipFiltersOnQueuedAdds = 0xCC0000,
		[EnumMember()]
		OfflineCacheAssembly = 0xCF0000,
		[EnumMember()]
		SaveOfflineCacheAssembly = 0xD20000,
		[EnumMember()]
		NotCacheable = 0xD50000,
		[EnumMember()]
		RetrieveInPages = 0xD80000,
		[EnumMember()]
		ExcludeObjectKeyTagProperties = 0xDB0000,
		[EnumMember()]
		NoTotalCount = 0xDE0000,
		[EnumMember()]
		ServerPartitionsAndGlobal = 0xE10000,
		[EnumMember()]
		GlobalPartitions = 0xE40000,
		[EnumMember()]
		MinimalData = 0xE70000,
		[EnumMember()]
		DoNotReturnInternalProperties = 0xEA0000,
		[EnumMember()]
		ByPassSasCompile = 0xED0000,
		[EnumMember()]
		PreventUseOfCache = 0xF00000,
		[EnumMember()]
		DataTableWithSchema = 0xF30000,
		[EnumMember()]
		RetrieveWorkDeskObjects = 0xF60000,
		[EnumMember()]
		NoObjectCaching = 0xF90000,
		[EnumMember()]
		DontFetch = 0xFC0000,
		[EnumMember()]
		NoLinks = 0xFF0000,
		[EnumMember()]
		ReadWithoutRights = 0x1020000,
		[EnumMember()]
		LimitReturnCount1 = 0x1050000,
		[EnumMember()]
		DisableUpdateDeleteQuery = 0x1080000,
		[EnumMember()]
		UseNoContext = 0x10B0000,
		[EnumMember()]
		FilterInMemoryCache = 0x10E0000,
		[EnumMember()]
		NoFilterContainer = 0x1110000,
		[EnumMember()]
		CheckCache = 0x1140000,
		[EnumMember()]
		FirstLevelContainerOnly = 0x1170000,
		[EnumMember()]
		NoContainerReturn = 0x11A0000,
		[EnumMember()]
		DoNotLoadIntoCache = 0x11D0000,
		[EnumMember()]
		WithMarkForDelete = 0x1200000,
		[EnumMember()]
		ObjectIsUsed = 0x1230000,
		[EnumMember()]
		ChangedEventRequested = 0x1260000,
		[EnumMember()]
		LockReadOnly = 0x1290000,
		[EnumMember()]
		KeysOnly = 0x12C0000,
		[EnumMember()]
		NoDynamicObjectInfo = 0x12F0000,
		[EnumMember()]
		NoDynamicStateObjectCreation = 0x1320000,
		[EnumMember()]
		GetDataTable = 0x1350000,
		[EnumMember()]
		CrossFireDataFormat = 0x1380000,
		[EnumMember()]
		RawDataExport = 0x13B0000,
		[EnumMember()]
		Sorted = 0x13E0000,
		[EnumMember()]
		IncludeCounts = 0x1410000,
		[EnumMember()]
		FilterTemplatesDefaultExcluded = 0x1440000,
		[EnumMember()]
		Optimize = 0x1470000,
		[EnumMember()]
		Dynamic = 0x14A0000,
		[EnumMember()]
		LargeCollection = 0x14D0000,
		[EnumMember()]
		CountType = 0x1500000,
		[EnumMember()]
		IgnorePropertyLimitations = 0x1530000,
		[EnumMember()]
		ExcludeColumnsForInheritedTypes = 0x1560000,
		[EnumMember()]
		DynamicViewFetch = 0x1590000,
		[EnumMember()]
		PartitionFilterOff = 0x15C0000,
		[EnumMember()]
		DistinctObjects = 0x15F0000,
		[EnumMember()]
		UseCalculatedColumnNames = 0x1620000,
		[EnumMember()]
		LoadLookupData = 0x1650000,
		[EnumMember()]
		IncludeDisplayValues = 0x1680000,
		[EnumMember()]
		UseFriendlyColumnNames = 0x16B0000,
		[EnumMember()]
		LoadLookupProperties = 0x16E0000,
		[EnumMember()]
		SelectKeyData = 0x1710000,
		[EnumMember()]
		ComposeExpression = 0x1740000,
		[EnumMember()]
		Rich = 0x1770000,
		[EnumMember()]
		GetReferencingData = 0x17A0000,
		[EnumMember()]
		NoData = 0x17D0000,
		[EnumMember()]
		DistinctVisibleOverrideSiteFilter = 0x1800000,
		[EnumMember()]
		CountRowsOnlyFlag = 0x1830000,
		[EnumMember()]
		ReadOnlyFlag = 0x1860000,
		[EnumMember()]
		TypeFullNameFlag = 0x1890000,
		[EnumMember()]
		NoReversePath = 0x18C0000,
		[EnumMember()]
		NoCollectionSecurity = 0x18F0000,
		[EnumMember()]
		NoThrow = 0x1920000,
		[EnumMember()]
		DisableReplicationErrorChecking = 0x1950000,
		[EnumMember()]
		FillFromMain = 0x1980000,
		[EnumMember()]
		DiagnosticQuery = 0x19B0000,
		[EnumMember()]
		Coherent = 0x19E0000,
		[EnumMember()]
		SkipDataObjectConversion = 0x1A10000,
		[EnumMember()]
		ConfigureHasRelation = 0x1A40000,
		[EnumMember()]
		DontComplete = 0x1A70000,
		[EnumMember()]
		AttachChildren = 0x1AA0000,
		[EnumMember()]
		AttachMasters = 0x1AD0000,
		[EnumMember()]
		NotifyClients = 0x1B00000,
		[EnumMember()]
		AttachHost = 0x1B30000,
		[EnumMember()]
		QueryHeadRow = 0x1B60000,
		[EnumMember()]
		QueryTimeOut = 0x1B90000,
		[EnumMember()]
		SuppressUIErrorMessage = 0x1BC0000,
		[EnumMember()]
		LoadRelatedObjects = 0x1BF0000,
		[EnumMember()]
		NoBrowsing = 0x1C20000,
		[EnumMember()]
		GenericCollection = 0x1C50000,
		[EnumMember()]
		IncludeAllPartitions = 0x1C80000,
		[EnumMember()]
		CacheOnClient = 0x1CB0000,
		[EnumMember()]
		Security = 0x1CE0000,
		[EnumMember()]
		ForceSync = 0x1D10000,
		[EnumMember()]
		CachedRead = 0x1D40000,
		[EnumMember()]
		IgnoreDefaultSelectionCriteria = 0x1D70000,
		[EnumMember()]
		PreventUpdate = 0x1DA0000,
		[EnumMember()]
		IncludeTemplates = 0x1DD0000,
		[EnumMember()]
		AllPartitions = 0x1E00000,
		[EnumMember()]
		Container = 0x1E30000,
		[EnumMember()]
		UniqueRecords = 0x1E60000,
		[EnumMember()]
		Unlocked = 0x1E90000,
		[EnumMember()]
		Updateable = 0x1EC0000,
		[EnumMember()]
		Empty = 0x1EF0000,
		[EnumMember()]
		MakeReadOnly = 0x1F20000,
		[EnumMember()]
		DoNotCacheCollection = 0x1F50000,
		[EnumMember()]
		AllowNonValid = 0x1F80000,
		[EnumMember()]
		SortByName = 0x1FB0000,
		[EnumMember()]
		AsDataServiceCollection = 0x1FE0000,
		[EnumMember()]
		RetrieveValidationGuids = 0x2010000,
		[EnumMember()]
		RetrieveExistenceOnly = 0x2040000,
		[EnumMember()]
		Local = 0x2070000,
		[EnumMember()]
		NoConnection = 0x20A0000,
		[EnumMember()]
		NoBlocking = 0x20D0000,
		[EnumMember()]
		PartitionIdReadOnly = 0x2100000,
		[EnumMember()]
		AutoFill = 0x2130000,
		[EnumMember()]
		QueryFullRecords = 0x2160000,
		[EnumMember()]
		SkipPrivileges = 0x2190000,
		[EnumMember()]
		Nothing = 0x21C0000,
		[EnumMember()]
		NoInit = 0x21F0000,
		[EnumMember()]
		CGUIDsOnly = 0x2220000,
		[EnumMember()]
		PreserveSmartUpdateIdentity = 0x2250000,
		[EnumMember()]
		GetCount = 0x2280000,
		[EnumMember()]
		NoCount = 0x22B0000,
		[EnumMember()]
		NoCooperativeObjectLocking = 0x22E0000,
		[EnumMember()]
		ShowAllVersions = 0x2310000,
		[EnumMember()]
		DisableFilter = 0x2340000,
		[EnumMember()]
		TypeFullNameFilter = 0x2370000,
		[EnumMember()]
		SkipPagingOptions = 0x23A0000,
		[EnumMember()]
		GenerateSqlCache = 0x23D0000,
		[EnumMember()]
		DoNotHideDeletedObjects = 0x2400000,
		[EnumMember()]
		ReturnFirstObjectOnly = 0x2430000,
		[EnumMember()]
		IncludeDeleted = 0x2460000,
		[EnumMember()]
		Filter = 0x2490000,
		[EnumMember()]
		BuildTagCollection = 0x24C0000,
		[EnumMember()]
		ForDisplay = 0x24F0000,
		[EnumMember()]
		Cached = 0x2520000,
		[EnumMember()]
		NoPriviledges = 0x2550000,
		[EnumMember()]
		Detailed = 0x2580000,
		[EnumMember()]
		BroadcastFind = 0x25B0000,
		[EnumMember()]
		RecordCount = 0x25E0000,
		[EnumMember()]
		Partitioned = 0x2610000,
		[EnumMember()]
		Read = 0x2640000,
		[EnumMember()]
		IncludeGlobalPartitions = 0x2670000,
		[EnumMember()]
		IgnorePermissions = 0x26A0000,
		[EnumMember()]
		Custom = 0x26D0000,
		[EnumMember()]
		DatabaseContainsPartitionedObjects = 0x2700000,
		[EnumMember()]
		FilterOutPartitionedItems = 0x2730000,
		[EnumMember()]
		NoAccessProfile = 0x2760000,
		[EnumMember()]
		AsInternal = 0x2790000,
		[EnumMember()]
		NoAudit = 0x27C0000,
		[EnumMember()]
		NoOnObjectLoadingActions = 0x27F0000,
		[EnumMember()]
		NoRelationships = 0x2820000,
		[EnumMember()]
		AllowJoins = 0x2850000,
		[EnumMember()]
		NoCollection = 0x2880000,
		[EnumMember()]
		NewObjectsOnServer = 0x28B0000,
		[EnumMember()]
		ClassTypeMatchOnly = 0x28E0000,
		[EnumMember()]
		NoMaintenanceModeFilter = 0x2910000,
		[EnumMember()]
		ReturnDeleted = 0x2940000,
		[EnumMember()]
		NoPartitionFilter = 0x2970000,
		[EnumMember()]
		SkipClearances = 0x29A0000,
		[EnumMember()]
		Hidden = 0x29D0000,
		[EnumMember()]
		IgnorePartitions = 0x2A00000,
		[EnumMember()]
		Clone = 0x2A30000,
		[EnumMember()]
		AllowCriteriaToQueryAgainstLocalOnlyObjects = 0x2A60000,
		[EnumMember()]
		AllowLocalOnlyObjectLoad = 0x2A90000,
		[EnumMember()]
		WhereOnly = 0x2AC0000,
		[EnumMember()]
		NoTemplates = 0x2AF0000,
		[EnumMember()]
		ReadWithMultiplePartition = 0x2B20000,
		[EnumMember()]
		LoadDeferred = 0x2B50000,
		[EnumMember()]
		Readonly = 0x2B80000,
		[EnumMember()]
		PropertyNameBasedLoad = 0x2BB0000,
		[EnumMember()]
		SkipPropertyLoad = 0x2BE0000,
		[EnumMember()]
		DisableCaching = 0x2C10000,
		[EnumMember()]
		Force = 0x2C40000,
		[EnumMember()]
		FromServer = 0x2C70000,
		[EnumMember()]
		NoContained = 0x2CA0000,
		// the one single bit left in the int: the query reads journal records
		[EnumMember()]
		Journal = unchecked((int)0x80000000)
    }
}
