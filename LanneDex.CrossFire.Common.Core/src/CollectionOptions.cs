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

		// Options added after the original ones that the data service layer tests: one free bit
		// each, so that no other option reads as one of them.
		[EnumMember()]
		ExtendedData = 0x10000,
		[EnumMember()]
		NoDataCache = 0x20000,
		[EnumMember()]
		IDsOnly = 0x40000,
		[EnumMember()]
		RetrieveAll = 0x80000,
		[EnumMember()]
		RetrieveInPages = 0x100000,
		[EnumMember()]
		MinimalData = 0x200000,
		[EnumMember()]
		DoNotReturnInternalProperties = 0x400000,
		[EnumMember()]
		ByPassSasCompile = 0x800000,
		[EnumMember()]
		PreventUseOfCache = 0x1000000,
		[EnumMember()]
		SAppendJoin = 0x2000000,
		[EnumMember()]
		SPageNoArgs = 0x4000000,
		[EnumMember()]
		RetrieveWorkDeskObjects = 0x8000000,
		[EnumMember()]
		DatabaseContainsPartitionedObjects = 0x10000000,
		[EnumMember()]
		ServerPartitionsAndGlobal = 0x20000000,
		[EnumMember()]
		GlobalPartitions = 0x40000000,
		// the sign bit: the query reads journal records
		[EnumMember()]
		Journal = unchecked((int)0x80000000),
		// Other names that callers across the parts use for an option above: each is that option,
		// so its setters and readers meet on one value.
		[EnumMember()]
		RowCountsOnly = CountOnly,
		[EnumMember()]
		SupportComplex = PopulatePropertyCacheFields,
		[EnumMember()]
		SupportLookup = PopulateLookupFields,
		[EnumMember()]
		OnlyRetrieveObjectCount = CountOnly,
		[EnumMember()]
		Count = CountOnly,
		[EnumMember()]
		ExcludeObjectKeyTagProperties = IgnoreObjectKeyTagProperties,
		[EnumMember()]
		NoTotalCount = SupressTotal,
		[EnumMember()]
		DataTableWithSchema = WriteSchemaAsXml,
		[EnumMember()]
		CountType = CountOnly,
		[EnumMember()]
		CountRowsOnlyFlag = CountOnly,
		[EnumMember()]
		GetCount = CountOnly,
		[EnumMember()]
		NoCount = SupressTotal,
		[EnumMember()]
		IncludeGlobalPartitions = GlobalPartitions,
		[EnumMember()]
		FilterOutPartitionedItems = FilterByPartitionResponsibility,
		// Names that callers set and no code reads: they hold no bit, so setting one never reads
		// as another option.
		[EnumMember()]
		RichObjects = None,
		[EnumMember()]
		IncludeEnabled = None,
		[EnumMember()]
		OmitProtected = None,
		[EnumMember()]
		UsePaging = None,
		[EnumMember()]
		UseConsistentModel = None,
		[EnumMember()]
		OnlyTopLevelObjects = None,
		[EnumMember()]
		IncludeAllVersions = None,
		[EnumMember()]
		NoContainer = None,
		[EnumMember()]
		ReadOnly = None,
		[EnumMember()]
		IgnorePartition = None,
		[EnumMember()]
		NoCache = None,
		[EnumMember()]
		IgnoreLoadFilter = None,
		[EnumMember()]
		Reserved = None,
		[EnumMember()]
		DontWait = None,
		[EnumMember()]
		Synchronous = None,
		[EnumMember()]
		StartOnFirstItem = None,
		[EnumMember()]
		ETMatchAll = None,
		[EnumMember()]
		IgnoreSecurity = None,
		[EnumMember()]
		SingleReadOnly = None,
		[EnumMember()]
		NoLoadAggregate = None,
		[EnumMember()]
		NoLoadReferences = None,
		[EnumMember()]
		NoChildren = None,
		[EnumMember()]
		Static = None,
		[EnumMember()]
		NoLoadOnDemand = None,
		[EnumMember()]
		TracksChanges = None,
		[EnumMember()]
		NoPaging = None,
		[EnumMember()]
		Lazy = None,
		[EnumMember()]
		Paged = None,
		[EnumMember()]
		BypassSecurity = None,
		[EnumMember()]
		Default = None,
		[EnumMember()]
		EstimateKeyCount = None,
		[EnumMember()]
		IncludeKeys = None,
		[EnumMember()]
		NoReadOnlyInKeys = None,
		[EnumMember()]
		IncludeRowVersions = None,
		[EnumMember()]
		NoCommit = None,
		[EnumMember()]
		DistinctValues = None,
		[EnumMember()]
		GenerateCache = None,
		[EnumMember()]
		SkipCache = None,
		[EnumMember()]
		NoMoreLocalPersistentChanges = None,
		[EnumMember()]
		Cacheable = None,
		[EnumMember()]
		NoValidate = None,
		[EnumMember()]
		EnableCaching = None,
		[EnumMember()]
		CloneCollection = None,
		[EnumMember()]
		NeverReturnNull = None,
		[EnumMember()]
		NoPreLoad = None,
		[EnumMember()]
		NoDataLoading = None,
		[EnumMember()]
		Distinct = None,
		[EnumMember()]
		NewCollection = None,
		[EnumMember()]
		FillTable = None,
		[EnumMember()]
		LoadTableSchema = None,
		[EnumMember()]
		ValuesOnly = None,
		[EnumMember()]
		NoCaching = None,
		[EnumMember()]
		OptimiseCollection = None,
		[EnumMember()]
		LoadConstructedObjects = None,
		[EnumMember()]
		Caching = None,
		[EnumMember()]
		AcceptConflicts = None,
		[EnumMember()]
		ForceCachedData = None,
		[EnumMember()]
		Finite = None,
		[EnumMember()]
		OperatorRightsEnforcementOn = None,
		[EnumMember()]
		AllowSubclasses = None,
		[EnumMember()]
		NoTracking = None,
		[EnumMember()]
		IgnoreMaximumObjectLimits = None,
		[EnumMember()]
		NoRights = None,
		[EnumMember()]
		IncludeExtendedSelectionOptions = None,
		[EnumMember()]
		NoLockCollection = None,
		[EnumMember()]
		DefaultNoChangeTracking = None,
		[EnumMember()]
		IncludePartitionedObjects = None,
		[EnumMember()]
		ExcludeHistory = None,
		[EnumMember()]
		BypassRouter = None,
		[EnumMember()]
		CreateMissing = None,
		[EnumMember()]
		UseValuesForEmptyCriteria = None,
		[EnumMember()]
		SkipFiltersOnQueuedAdds = None,
		[EnumMember()]
		OfflineCacheAssembly = None,
		[EnumMember()]
		SaveOfflineCacheAssembly = None,
		[EnumMember()]
		NotCacheable = None,
		[EnumMember()]
		NoObjectCaching = None,
		[EnumMember()]
		DontFetch = None,
		[EnumMember()]
		NoLinks = None,
		[EnumMember()]
		ReadWithoutRights = None,
		[EnumMember()]
		LimitReturnCount1 = None,
		[EnumMember()]
		DisableUpdateDeleteQuery = None,
		[EnumMember()]
		UseNoContext = None,
		[EnumMember()]
		FilterInMemoryCache = None,
		[EnumMember()]
		NoFilterContainer = None,
		[EnumMember()]
		CheckCache = None,
		[EnumMember()]
		FirstLevelContainerOnly = None,
		[EnumMember()]
		NoContainerReturn = None,
		[EnumMember()]
		DoNotLoadIntoCache = None,
		[EnumMember()]
		WithMarkForDelete = None,
		[EnumMember()]
		ObjectIsUsed = None,
		[EnumMember()]
		ChangedEventRequested = None,
		[EnumMember()]
		LockReadOnly = None,
		[EnumMember()]
		KeysOnly = None,
		[EnumMember()]
		NoDynamicObjectInfo = None,
		[EnumMember()]
		NoDynamicStateObjectCreation = None,
		[EnumMember()]
		GetDataTable = None,
		[EnumMember()]
		CrossFireDataFormat = None,
		[EnumMember()]
		RawDataExport = None,
		[EnumMember()]
		Sorted = None,
		[EnumMember()]
		IncludeCounts = None,
		[EnumMember()]
		FilterTemplatesDefaultExcluded = None,
		[EnumMember()]
		Optimize = None,
		[EnumMember()]
		Dynamic = None,
		[EnumMember()]
		LargeCollection = None,
		[EnumMember()]
		IgnorePropertyLimitations = None,
		[EnumMember()]
		ExcludeColumnsForInheritedTypes = None,
		[EnumMember()]
		DynamicViewFetch = None,
		[EnumMember()]
		PartitionFilterOff = None,
		[EnumMember()]
		DistinctObjects = None,
		[EnumMember()]
		UseCalculatedColumnNames = None,
		[EnumMember()]
		LoadLookupData = None,
		[EnumMember()]
		IncludeDisplayValues = None,
		[EnumMember()]
		UseFriendlyColumnNames = None,
		[EnumMember()]
		LoadLookupProperties = None,
		[EnumMember()]
		SelectKeyData = None,
		[EnumMember()]
		ComposeExpression = None,
		[EnumMember()]
		Rich = None,
		[EnumMember()]
		GetReferencingData = None,
		[EnumMember()]
		NoData = None,
		[EnumMember()]
		DistinctVisibleOverrideSiteFilter = None,
		[EnumMember()]
		ReadOnlyFlag = None,
		[EnumMember()]
		TypeFullNameFlag = None,
		[EnumMember()]
		NoReversePath = None,
		[EnumMember()]
		NoCollectionSecurity = None,
		[EnumMember()]
		NoThrow = None,
		[EnumMember()]
		DisableReplicationErrorChecking = None,
		[EnumMember()]
		FillFromMain = None,
		[EnumMember()]
		DiagnosticQuery = None,
		[EnumMember()]
		Coherent = None,
		[EnumMember()]
		SkipDataObjectConversion = None,
		[EnumMember()]
		ConfigureHasRelation = None,
		[EnumMember()]
		DontComplete = None,
		[EnumMember()]
		AttachChildren = None,
		[EnumMember()]
		AttachMasters = None,
		[EnumMember()]
		NotifyClients = None,
		[EnumMember()]
		AttachHost = None,
		[EnumMember()]
		QueryHeadRow = None,
		[EnumMember()]
		QueryTimeOut = None,
		[EnumMember()]
		SuppressUIErrorMessage = None,
		[EnumMember()]
		LoadRelatedObjects = None,
		[EnumMember()]
		NoBrowsing = None,
		[EnumMember()]
		GenericCollection = None,
		[EnumMember()]
		IncludeAllPartitions = None,
		[EnumMember()]
		CacheOnClient = None,
		[EnumMember()]
		Security = None,
		[EnumMember()]
		ForceSync = None,
		[EnumMember()]
		CachedRead = None,
		[EnumMember()]
		IgnoreDefaultSelectionCriteria = None,
		[EnumMember()]
		PreventUpdate = None,
		[EnumMember()]
		IncludeTemplates = None,
		[EnumMember()]
		AllPartitions = None,
		[EnumMember()]
		Container = None,
		[EnumMember()]
		UniqueRecords = None,
		[EnumMember()]
		Unlocked = None,
		[EnumMember()]
		Updateable = None,
		[EnumMember()]
		Empty = None,
		[EnumMember()]
		MakeReadOnly = None,
		[EnumMember()]
		DoNotCacheCollection = None,
		[EnumMember()]
		AllowNonValid = None,
		[EnumMember()]
		SortByName = None,
		[EnumMember()]
		AsDataServiceCollection = None,
		[EnumMember()]
		RetrieveValidationGuids = None,
		[EnumMember()]
		RetrieveExistenceOnly = None,
		[EnumMember()]
		Local = None,
		[EnumMember()]
		NoConnection = None,
		[EnumMember()]
		NoBlocking = None,
		[EnumMember()]
		PartitionIdReadOnly = None,
		[EnumMember()]
		AutoFill = None,
		[EnumMember()]
		QueryFullRecords = None,
		[EnumMember()]
		SkipPrivileges = None,
		[EnumMember()]
		Nothing = None,
		[EnumMember()]
		NoInit = None,
		[EnumMember()]
		CGUIDsOnly = None,
		[EnumMember()]
		PreserveSmartUpdateIdentity = None,
		[EnumMember()]
		NoCooperativeObjectLocking = None,
		[EnumMember()]
		ShowAllVersions = None,
		[EnumMember()]
		DisableFilter = None,
		[EnumMember()]
		TypeFullNameFilter = None,
		[EnumMember()]
		SkipPagingOptions = None,
		[EnumMember()]
		GenerateSqlCache = None,
		[EnumMember()]
		DoNotHideDeletedObjects = None,
		[EnumMember()]
		ReturnFirstObjectOnly = None,
		[EnumMember()]
		IncludeDeleted = None,
		[EnumMember()]
		Filter = None,
		[EnumMember()]
		BuildTagCollection = None,
		[EnumMember()]
		ForDisplay = None,
		[EnumMember()]
		Cached = None,
		[EnumMember()]
		NoPriviledges = None,
		[EnumMember()]
		Detailed = None,
		[EnumMember()]
		BroadcastFind = None,
		[EnumMember()]
		RecordCount = None,
		[EnumMember()]
		Partitioned = None,
		[EnumMember()]
		Read = None,
		[EnumMember()]
		IgnorePermissions = None,
		[EnumMember()]
		Custom = None,
		[EnumMember()]
		NoAccessProfile = None,
		[EnumMember()]
		AsInternal = None,
		[EnumMember()]
		NoAudit = None,
		[EnumMember()]
		NoOnObjectLoadingActions = None,
		[EnumMember()]
		NoRelationships = None,
		[EnumMember()]
		AllowJoins = None,
		[EnumMember()]
		NoCollection = None,
		[EnumMember()]
		NewObjectsOnServer = None,
		[EnumMember()]
		ClassTypeMatchOnly = None,
		[EnumMember()]
		NoMaintenanceModeFilter = None,
		[EnumMember()]
		ReturnDeleted = None,
		[EnumMember()]
		NoPartitionFilter = None,
		[EnumMember()]
		SkipClearances = None,
		[EnumMember()]
		Hidden = None,
		[EnumMember()]
		IgnorePartitions = None,
		[EnumMember()]
		Clone = None,
		[EnumMember()]
		AllowCriteriaToQueryAgainstLocalOnlyObjects = None,
		[EnumMember()]
		AllowLocalOnlyObjectLoad = None,
		[EnumMember()]
		WhereOnly = None,
		[EnumMember()]
		NoTemplates = None,
		[EnumMember()]
		ReadWithMultiplePartition = None,
		[EnumMember()]
		LoadDeferred = None,
		[EnumMember()]
		Readonly = None,
		[EnumMember()]
		PropertyNameBasedLoad = None,
		[EnumMember()]
		SkipPropertyLoad = None,
		[EnumMember()]
		DisableCaching = None,
		[EnumMember()]
		Force = None,
		[EnumMember()]
		FromServer = None,
		[EnumMember()]
		NoContained = None
    }
}
