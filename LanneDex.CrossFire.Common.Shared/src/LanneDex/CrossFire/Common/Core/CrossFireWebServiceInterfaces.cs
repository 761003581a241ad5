using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Security;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;


namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// Only callers of the CrossFireWebServices type may invoke this contract through the service
    /// request layer.
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.CrossFireWebServices)]
    public interface ICrossFireService
    {
        string Version();
    }
}


namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Permission checks and license bookkeeping share this contract, so implementers of either
    /// concern must supply both.
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.CrossFireWebServices)]
    public interface IConsentAuthority
    {
        /// <summary>
        /// The principal is passed as a plain string, so implementations, not the caller, resolve
        /// it to an operator.
        /// </summary>
        bool CanDo(string windowsPrincipal, string verb, object permissionCheckItem);
        /// <summary>
        /// Checks a verb against a type rather than an instance, so the partition must be given
        /// explicitly.
        /// </summary>
        bool CanDoType(string windowsPrincipal, string verb, System.Type objectType, int partitionID);
        bool IsOptionLicensed(System.Guid guid);
        bool IsOptionLicensed(ServerComponentDescription desc);
        string GetServerIPAddress();
        bool CanDoAutomatedImport();
        /// <summary>
        /// The loc argument is an int whose meaning the contract does not define.
        /// </summary>
        int LicensedOptionTally(int loc);
        bool IsOptionLicensed(System.Type type);
        bool IsTypeLicensed(System.Type t);
        bool IsTypeLicensed(string typeName);
        object GetLicenseItem(string name);
        System.Collections.Generic.IList<object> LicenseOptions();
        bool IncrementLicenseItem(string name);
        bool DecrementLicenseItem(string name);
        /// <summary>
        /// The capacity argument lets the caller bound the count the increment is checked against.
        /// </summary>
        bool IncrementLicenseItem(string name, bool incVal, int capacity);
        bool DecrementLicenseItem(string name, int capacity);
        /// <summary>
        /// Returns a bool so callers can act on a tamper finding without catching exceptions.
        /// </summary>
        bool CheckLicenseCountsForTamper();
        bool LicenseFileUpdate();
        /// <summary>
        /// One overload looks the operator up by principal name, the other by object ID. Both
        /// return an untyped object.
        /// </summary>
        object GetOperator(string currentPrincipal);
        object GetOperator(int objectID);
        /// <summary>
        /// The two arrays are passed side by side, so callers must keep them in matching order.
        /// </summary>
        void UpdateComponents(string[] onames, string[] cnames);
        bool IsRunningHybrid();
        bool IsSystemOperator(string windowsPrincipal);
    }

    /// <summary>
    /// Provides standard methods for accessing core objects.
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.CrossFireWebServices)]
    public interface IEnhancedDataAccess : IEnhancedDataAccessService
    {
        /// <summary>
        /// Retrieves an individual object.
        /// </summary>
        /// <param name="type">
        /// The object of the specified type.
        /// </param>
        /// <param name="objectID">
        /// ID of object to locate.
        /// </param>
        /// <param name="loadAggregate">
        /// Triggers loading of aggregated sub-objects
        /// </param>
        /// <returns>
        /// A serialized dataset containing the found object. Or a ServerResult containing an error string.
        /// </returns>
        LanneDex.CrossFire.Common.Core.ServerResult FindObject(System.Type type, int objectID, bool loadAggregate);

        /// <summary>
        /// Retrieves an individual object using a subset of its properties.
        /// </summary>
        /// <param name="type">
        /// The object of the specified type.
        /// </param>
        /// <param name="objectID">
        /// ID of object to locate.
        /// </param>
        /// <param name="loadAggregate">
        /// Triggers loading of aggregated sub-objects
        /// </param>
        /// <param name="propertyList">
        /// The list of properties to retrieve.
        /// </param>
        /// <returns>
        /// A serialized dataset containing the found object. Or a ServerResult containing an error string.
        /// </returns>
        LanneDex.CrossFire.Common.Core.ServerResult FindPartialObject(System.Type type, int objectID, bool loadAggregate, string[] propertyList);

        /// <summary>
        /// Retrieves an individual object.
        /// </summary>
        /// <param name="type">
        /// The object of the specified type.
        /// </param>
        /// <param name="whereClause">
        /// Object location criteria.
        /// </param>
        /// <param name="args">
        /// Expression arguments.
        /// </param>
        /// <param name="loadAggregate">
        /// Triggers loading of aggregated sub-objects
        /// </param>
        /// <returns>
        /// A serialized dataset containing the found object. Or a ServerResult containing an error string.
        /// </returns>
        LanneDex.CrossFire.Common.Core.ServerResult FindObject(System.Type type, string whereClause, object[] args, bool loadAggregate);

        /// <summary>
        /// Retrieves an individual object using a subset of its properties.
        /// </summary>
        /// <param name="type">
        /// The object of the specified type.
        /// </param>
        /// <param name="whereClause">
        /// Object location criteria.
        /// </param>
        /// <param name="args">
        /// Expression arguments.
        /// </param>
        /// <param name="loadAggregate">
        /// Triggers loading of aggregated sub-objects
        /// </param>
        /// <param name="propertyList">
        /// The list of properties to retrieve.
        /// </param>
        /// <returns>
        /// A serialized dataset containing the found object. Or a ServerResult containing an error string.
        /// </returns>
        LanneDex.CrossFire.Common.Core.ServerResult FindPartialObject(System.Type type, string whereClause, object[] args, bool loadAggregate, string[] propertyList);

        /// <summary>
        /// Retrieves a collection of objects that meet search criteria
        /// </summary>
        /// <param name="criteria">
        /// Specifies a CollectionCriteria object to find the appropriate collection.
        /// </param>        
        /// <returns>
        /// A serialized dataset containing the found objects. Or a ServerResult containing an error string.
        /// </returns>
        LanneDex.CrossFire.Common.Core.ServerResult FindCollection(CollectionCriteria criteria);
        
        /// <summary>
        /// Creates an enhanced core DSO, eliminating information not required for the target client.
        /// </summary>
        /// <param name="fullDSO">
        /// The full data service object to convert
        /// </param>
        /// <param name="propertyList">
        /// The properties list to retrieve from FullDSO. The parameter is the result of applying
        /// ExcludePropertiesFromList and AddKeyPropertiesToList.
        /// </param>
        LanneDex.CrossFire.Common.DataServiceLayer.CoreDSO CreatePartialEnhancedCoreDSO(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject fullDSO, string[] propertyList);
        
        /// <summary>
        /// Creates a full enhanced core DSO.
        /// </summary>
        /// <param name="fullDSO">
        /// The full data service object to convert
        /// </param>
        LanneDex.CrossFire.Common.DataServiceLayer.CoreDSO CreateEnhancedCoreDSO(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject fullDSO);

        /// <summary>
        /// Saves the specified (enhanced) CoreDSO into the database.
        /// </summary>
        /// <param name="enhancedCoreDSO">
        /// An enhanced CoreDSO.
        /// </param>
        /// <param name="propertyList">
        /// List of properties to exclude from persistence checks
        /// </param>
        /// <returns>
        /// A ServerResult with a null out parameter if successful or an error message if not.
        /// </returns>
        LanneDex.CrossFire.Common.Core.ServerResult PersistObject(CoreDSO enhancedCoreDSO, List<string> propertyList);
        /// <summary>
        /// Overloads add return options step by step. The shortest form leaves them to the
        /// implementation's defaults.
        /// </summary>
        LanneDex.CrossFire.Common.Core.ServerResult PersistObject(CoreDSO enhancedCoreDSO, List<string> propertyList, bool returnObject);
        LanneDex.CrossFire.Common.Core.ServerResult PersistObject(CoreDSO enhancedCoreDSO, List<string> propertyList, bool returnObject, bool returnEnhanced);
        /// <summary>
        /// The callback receives a bool and two DataServiceObject values, giving the caller a
        /// validation hook during the save.
        /// </summary>
        LanneDex.CrossFire.Common.Core.ServerResult PersistObject(CoreDSO enhancedCoreDSO, List<string> propertyList, bool returnObject, bool returnEnhanced, Action<bool,DataServiceObject,DataServiceObject> validateMethod);


        /// <summary>
        /// Converts an enhanced CoreDSO to the corresponding IDataServiceObject
        /// </summary>
        /// <param name="enhancedCoreDSO">
        /// An enhanced CoreDSO.
        /// </param>
        /// <param name="filterForPersist">
        /// Specifies whether to create a filtered dataset (a filter of attributes modified and the attributes of EnumValueAliases and their attributes that
        /// have been modified).
        /// </param>
        /// <param name="propertyList">
        /// The list of properties 
        /// </param>
        /// <returns>
        /// An IDataServiceObject result.
        /// </returns>
        LanneDex.CrossFire.Common.Core.ServerResult ConvertEnhancedCoreDSOToDSO(CoreDSO enhancedCoreDSO, bool filterForPersist, List<string> propertyList);

        /// <summary>
        /// Retrieves all the values belonging to a given enumeration.
        /// </summary>
        /// <param name="enumerationType">
        /// The enumeration type.
        /// </param>
        /// <param name="ownerType">
        /// The type of dataset object, if any, to which the enumeration belongs. May be null.  
        /// </param>
        /// <returns>
        /// An object array containing the enumerated values.
        /// </returns>
        object[] GetEnumValues(System.Type enumerationType, System.Type ownerType, ObjectFiltersAttribute.FilterTarget? target = null);

        /// <summary>
        /// Adds an optional filter target to the string-keyed lookup that the base interface
        /// declares.
        /// </summary>
        object[] GetEnumValues(string ownerName, string propertyName, ObjectFiltersAttribute.FilterTarget? target = null);

        /// <summary>
        /// Takes the owner as a Type here, while the base interface takes it as a string.
        /// </summary>
        List<Dictionary<string, object>> GetLookupIdValues(string propertyName, System.Type ownerType);

        /// <summary>
        /// Dumps a given dynamic JSON object (preferably fully updated and valid)
        /// and returns a serialized string for client consumption.
        /// </summary>
        /// <param name="value">The dynamic JSON object to be dumped into a serialized string</param>
        string DumpDynamicJsonObject(object value);

        /// <summary>
        /// Lets callers test a value before passing it to DumpDynamicJsonObject.
        /// </summary>
        bool IsDynamicJsonObject(object value);
    }

    /// <summary>
    /// This is the string- and identifier-based base contract. IEnhancedDataAccess extends it with
    /// Type-based overloads.
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.CrossFireWebServices)]
    public interface IEnhancedDataAccessService
    {
        /// <summary>
        /// Retrieves an individual object.
        /// </summary>
        /// <param name="objIdent">
        /// An ObjectIdentifier struct
        /// </param>
        /// <returns>
        /// A serialized dataset containing the found object. Or a ServerResult containing an error string.
        /// </returns>
        LanneDex.CrossFire.Common.Core.ServerResult FindObject(ObjectIdentifier objIdent, bool loadAggregate);

        /// <summary>
        /// Retrieves a collection of objects that meet search criteria
        /// </summary>
        /// <param name="className">
        /// Full Class Name
        /// </param>
        /// <param name="whereClause">
        /// The search criteria for the desired collection
        /// </param>
        /// <param name="args">
        /// Arguments within the whereClause.parameter.
        /// </param>
        /// <returns>
        /// A serialized dataset containing the found objects. 
        /// </returns>
        LanneDex.CrossFire.Common.Core.ServerResult FindCollection(string className, string whereClause, object[] args);

        

        /// <summary>
        /// Retrieves an individual object using a subset of its properties.
        /// </summary>
        /// <param name="objIdent">
        /// The object of the specified type.
        /// </param>
        /// <param name="loadAggregate">
        /// Triggers loading of aggregated sub-objects
        /// </param>
        /// <param name="propertyList">
        /// The list of properties to retrieve.
        /// </param>
        /// <returns>
        /// A serialized dataset containing the found object. Or a ServerResult containing an error string.
        /// </returns>
        LanneDex.CrossFire.Common.Core.ServerResult FindPartialObject(ObjectIdentifier objIdent, bool loadAggregate, string[] propertyList);

        

        /// <summary>
        /// Saves the specified (enhanced) CoreDSO into the database.
        /// </summary>
        /// <param name="enhancedCoreDSO">
        /// An enhanced CoreDSO.
        /// </param>
        /// <returns>
        /// A serialized dataset containing the saved object. Or a ServerResult containing an error string.
        /// </returns>
        LanneDex.CrossFire.Common.Core.ServerResult PersistObject(CoreDSO enhancedCoreDSO);

        /// <summary>
        /// Saves the specified (enhanced) CoreDSO into the database. 
        /// </summary>
        /// <param name="enhancedCoreDSO">
        /// An enhanced CoreDSO.
        /// </param>
        /// <returns>
        /// A serialized dataset containing the saved object. Or a ServerResult containing an error string.
        /// </returns>
        
        LanneDex.CrossFire.Common.Core.ServerResult PersistObject(CoreDSO enhancedCoreDSO, string[] propertyArray);

        /// <summary>
        /// Retrieves all the values belonging to a given enumeration.
        /// </summary>
        /// <param name="enumTypeName">
        /// The full enumeration type.
        /// </param>
        /// <returns>
        /// An object array containing the EnumValueAlias properties of the enumeration's enumerated values.
        /// </returns>
        object[] GetEnumValues(string enumTypeName);

        /// <summary>
        /// Retrieves all the values belonging to a given enumeration pertaining to
        /// its owner's property.
        /// </summary>
        /// <param name="ownerName">
        /// The name of the owner of the property.
        /// </param>
        /// /// <param name="propertyName">
        /// The name of the property.
        /// </param>
        /// <returns>
        /// An object array containing the EnumValueAlias properties of the enumeration's enumerated values.
        /// </returns>
        object[] GetEnumValues(string ownerName, string propertyName);

        /// <summary>
        /// Retrieves a list of lookups in the format <"ID", ID><"DisplayColumn", DisplayColumnValue> belonging to the property's
        /// owner and having the specified field.
        /// </summary>
        /// <returns>List<Dictionary<string,object>></returns>
        List<Dictionary<string, object>> GetLookupIdValues(string propertyName, string ownerType);

        /// <summary>
        /// Returns a list of property names to be excluded when retrieving a partial/keyed representation of an object
        /// </summary>
        List<string> ExcludePropertiesFromList(CoreDSO coreDSO, string[] propertiesToExclude);

        /// <summary>
        /// Returns the class schema information for a given class.  
        /// </summary>
        object[] GetSchema(string className);

        /// <summary>
        /// Returns an instance of a CoreDSO for a given class
        /// </summary>
        CoreDSO CreateDataServiceObject(string className);

        /// <summary>
        /// Create an instance of a CoreDSO whose property values match those of the existing core object.
        /// </summary>
        CoreDSO CreateFromTemplate(string className, int id);
    }

    /// <summary>
    /// This is the client-side logging surface. Server code uses IServerLogAccessInterfaces, which
    /// takes more context arguments.
    /// </summary>
    public interface ILoggingAccessInterfaces
    {
        void SendJournalMessage(object[] values);
        /// <summary>
        /// The keys and objects are typed as object, so the implementation decides which runtime
        /// types it accepts.
        /// </summary>
        void SendJournalMessage(object[] values, object stateCode, object primaryObjectKey, object secondaryObjectKey, object primaryObject, object secondaryObject);
        void SendAuditMessage(object[] values);
    }
    
    public interface IServerLogAccessInterfaces
    {
        void SendJournalMessage(object[] values, object stateCode, object primaryObjectKey, object secondaryObjectKey, object primaryObject, object secondaryObject, object secondaryServerTask, object notPersist, object partition);
        /// <summary>
        /// The second overload extends the first with a third and fourth object and their keys.
        /// Keys and objects must line up pairwise.
        /// </summary>
        void SendJournalMessage(object[] values, object stateCode, object primaryObjectKey, object secondaryObjectKey, object primaryObject, object secondaryObject, object secondaryServerTask, object notPersist, object partition, object object3, object object4, object key3, object key4);
        void SendJournalMessage(object[] values);
        void SendAuditMessage(object[] values);
        /// <summary>
        /// The long option argument is not interpreted in this contract.
        /// </summary>
        void SendAuditMessage(object[] values, long option);
        void ServerJournaling(object sender);
    }


    /// <summary>
    /// Enumeration of audit log message types
    /// </summary>
    public enum AuditLogMessageTypes
    {
        /// <summary>
        /// Zero is the default for an uninitialised field, so a stray Unknown usually means the
        /// value was never set.
        /// </summary>
        Unknown = 0,            //Unknown - Theoretically this should never be used so if it is encountered it should be investigated.
        ObjectCreated = 1,      //ObjectCreated - INSERT operations on the core objects (Objects that have their own table).
        ObjectDeleted = 2,      //ObjectDeleted - Delete operations on the core objects.
        ObjectChanged = 3,      //ObjectChanged - Update operations on the core objects.
        ReferenceAdded = 4,     //ReferenceAdded - INSERT operations on reference objects (Objects that are storing references to other objects such as M2M, 1TM, Widget etc.)
        ReferenceRemoved = 5,   //ReferenceRemoved - Delete operations on reference objects.
        // members used by callers across the parts, added after the original ones
        EditInfo = 6,
        DeleteAudit = 7,
        EditFailure = 8,
        DeleteInfo = 9,
        DualObjectChanged = 10,
        DualObjectDeleted = 11,
        ManualJournalMessage = 12,
        ObjectDeletedMessage = 13,
        ObjectDeletedMessage2 = 14,
        ObjectAdded = 15,
        ObjectLinkChanged = 16,
    }

 
    /// <summary>
    /// Each member carries a fixed numeric code. Changing one alters what any existing numeric code
    /// maps back to.
    /// </summary>
    public enum JournalLogActionCode
    {
        Scheduled = 0x00010003,
        Activated = 0x00020001,
        Cancelled = 0x00030002,
        Deactivated = 0x00040001,

        Momentary = 0x00050000,
        Acknowledge = 0x00060000,
        ResetActions = 0x00070000,
        RejectActions = 0x00080000,
        RejectCancelActions = 0x00090000,

        MomentaryUnlock = 0x000a0000,
        Lock = 0x000b0001,
        Unlock = 0x000c0001,
        Pulse = 0x000d0000,
        Arm = 0x000e0001,
        Disarm = 0x000f0001,
        RequirePIN = 0x00100001,
        DisablePIN = 0x00110001,
        Inactivated = 0x00120002,
        ControlledAccess = 0x00130001,
        UncontrolledAccess = 0x00140001,
        Deactivate = 0x00150002,
        GraceCard = 0x00160008,
        GraceAll = 0x00170009,
        ArmIntrusionZone = 0x180000,
        DisarmIntrusionZone = 0x190000,
        ForceArmIntrusionZone = 0x1a0000,
        EnableKeypadCommand = 0x1b0000,
        DisableKeypadCommand = 0x1c0000,
        DeepReset = 0x1d0000,
        Reset = 0x1e0000,
        LockoutGracePerson = 0x1f0000,
        SetCount = 0x200000,
        SetPGroupCount = 0x200001,
        SetEscortedVisitorCount = 0x300000,
        SetEscortCount = 0x400000,
        SetSupervisorCount = 0x500000,
        SetSuperviseeCount = 0x600000,
        ReturnToNormal = 0x700000,
        ClearAreaCount = 0x800000,
        ResetCard = 0x900008,
        DemusterOneArea = 0xa00000,
        RemoveAllPersonnelFromArea = 0xb00000,
        Latch = 0xc00001,
        Unlatch = 0xd00001,
        Toggle = 0xe0000a,
        Expired = 0xf00002,
        DisableDoorForcedAlarm = 0x01000001,
        EnableDoorForcedAlarm = 0x02000001,
        DisableDoorHeldAlarm = 0x3000001,
        EnableDoorHeldAlarm = 0x4000001,
        DisableDoorRTE = 0x05000001,
        EnableDoorRTE = 0x06000001,
        DisableDoorLockTamper = 0x7000001,
        EnableDoorLockTamper = 0x08000001,
        DisableDoorLockUnsecured = 0x09000001,
        EnableDoorLockUnsecured = 0x0a000001,
        DisableDoorOpenAlarm = 0x0b000001,
        EnableDoorOpenAlarm = 0x0c000001,
        DisableDoorDSMTamper = 0x0d000001,
        EnableDoorDSMTamper = 0x0e000001,
        DownloadFirmware = 0x0f000000,
        GraceCarpool = 0x10000001,
        FullDownload = 0x11000000,
        ResetController = 0x12000000,
        ConnectController = 0x13000000,
        ResetAllIPACM = 0x14000000,
        ResetIPACM = 0x15000000,
        DownloadTouchScreenFirmware = 0x16000000,
        AreaPassthroughGrace = 0x17000000,
        SetHighAssuranceReaderNormal = 0x18000000,
        SetHighAssuranceReaderElevatedSecure = 0x19000000,
        /// <summary>
        /// The last two members sit out of the ascending run of the neighbouring values. Keep every
        /// value unique when adding members.
        /// </summary>
        DisableWebDiagnostics = 0x0F100000,
        EnableWebDiagnostics = 0x0F200000

    } /* JournalLogActionCode enum */

    /// <summary>
    /// Members have implicit ordinals from 0 (GUID) to 23 (ItemNumber). Inserting or reordering one
    /// shifts every later ordinal.
    /// </summary>
    public enum AuditLogMessageItemsEnum
    {
        GUID,                   // guidLogEntryMessage
        EditOperation,          // LogActionCode
        ServerName,             // nvServerName
        ServerUTC,              // LogDate
        ServerLocaleOffset,     // nLocaleOffset
        FormatterID,            // GUID to the formatter for this log entry.
        OperatorName,           // Valid for CreateObject, DeleteObject, ChangeObject.
        OperatorIdentity,       // nOperatorIdentity
        XmlMessage,             // XML message to pass through as is
        IncidentGUID,           // Correlation GUID from the audit record. 
        EditMethod,             // How the data was edited - 1 = CE, 2 = SDK, 3 = LAC logon, 4 = IAC configuration
        PrimaryObjectType,      // Primary object
        PrimaryObjectIdentity,      
        PrimaryObjectName,      
        SecondaryObjectType,    // Secondary object
        SecondaryObjectIdentity,      
        SecondaryObjectName,
        TransactionSequence,    // LogSequence check.
        PartitionID,			// nPartition
        PrimaryPartitionID,      
        SecondaryPartitionID, 
        PrimaryPartitionName,
        SecondaryPartitionName,
        ItemNumber				// nItemNumber
    };

    /// <summary>
    /// Explicit values 0 to 3 keep the mapping stable even if members are reordered.
    /// </summary>
    public enum ConfigurableClassLocalityType
    {
        GlobalOnly          = 0x00000000,   //    0  Global
        OptionallyGlobal    = 0x00000001,   //    1  Partition. Can be stored globally.
        LocalOnly           = 0x00000002,   //    2  Partition. Can never be stored globally.
        PerObject           = 0x00000003,    //    3  Per object
        // members used by callers across the parts, added after the original ones
        ApplicationServer = 4,
        Shared = 5,
        CanArchive = 6,
        Parent = 7,
        ClientOnly = 8,
        STATION = 9,
        Central = 10,
        Any = 11,
        Partitioned = 14,
        Server = 15,
        PRACTICAL = 16,
        MasterOnly = 17,
        NonShareable = 18,
        SiteOnly = 19,
        LocalAndMaster = 20,
        ConfigureAtTopLevelScopeAndGroupScopeOrBelow = 21,
        None = 22,
        AppServer = 23,
        LocalityNotAllowed = 24,
        Partition = 25,
        StationServer = 26,
        Mixed = 27,
        PartitionCreatable = 28,
        ServerAssigned = 29,
        Application = 30,
        LocalAndGlobal = 31,
        MainServer = 32,
        Both = 33,
        SiteAndMAS = 34,
        MAS = 35,
        HostAgent = 36,
        Serialised = 37,
        Distributed = 38,
        Site = 39,
        CommonCcure = 40,
        NexusMachine = 41,
        LocalAdd = 42,
        PartitionOnly = 43,
        License = 44,
        Remote = 45,
        Online = 46,
        IncludesAllSystems = 47,
        SourceObject = 48,
        ComponentSpecific = 49,
        Enterprise = 50,
        PeerToPeer = 51,
        ServerOnly = 52,
        PersistentLocalObject = 53,
        LocalSite = 54,
        Edge = 55,
        Workstation = 56,
        Database = 57,
        UserDefined = 58,
        MasOnly = 59,
        OwnedByPartition = 60,
        AlwaysLocal = 61,
        LocalSupportedInNetwork = 62,
        PartitionCommon = 63,
        BothInSLManagement = 64,
    };

    /// <summary>
    /// Members use implicit ordinals from 0, so their order is part of the numeric contract.
    /// </summary>
    public enum ConfigurableParams
    {
        Ordinary,
        NotExportable,
        NotImportable,
        NotReportable,
        Linked,
        NotImportableAndNotExportable,
        Matchable,
        Importable,
        Exportable,
        ImportableAndExportable,
        // members used by callers across the parts, added after the original ones
        PartitionSelection = 10,
        Exclude = 11,
        ConfigTool = 12,
        Central = 13,
        User = 14,
        ovrdateom = 15,
        dateom = 16,
        edOspox = 17,
        ovrall = 18,
        ovredOspox = 19,
        DontPublishProperty = 20,
        DataConfiguration = 21,
        NotBrowsable = 22,
        NotDefaultValueConfigurable = 23,
        ReadOnly = 24,
        NotForInheritableExpression = 25,
        List = 26,
        Read = 27,
        Creation = 28,
        NotInUIRecord = 29,
        UpdateAndRead = 30,
        Supported = 31,
        NotLockable = 32,
        WriteAccess_Supported = 33,
        Query = 34,
        Display = 35,
        Print = 36,
        PartitionChangeCheck = 37,
        AttributeChangeCheck = 38,
        AddValidConfigurableType = 39,
        AddReadOnlyConfigurableType = 40,
        AllowRead = 41,
        AllowWrite = 42,
        SupportsConfiguration = 43,
        InstallOptional = 44,
        True = 45,
        NotConfigurable = 46,
        OptionalParameter = 47,
        DynamicView = 48,
        Identity = 49,
        IgnoreInDefaults = 50,
        ViewColumn = 51,
        HasSpecialAccess = 52,
        NiceName = 53,
        ExcludeClone = 54,
        ExcludeImport = 55,
        DowngradeToBackend = 56,
        Copy = 57,
        Manual = 58,
        Optional = 59,
        OptionalHidden = 60,
        IsVisibleOnSingleNode = 61,
        TransferWithExtendedChange = 62,
        ShowInPersonalViewOnSingleNode = 63,
        NonImportableAndMatchable = 65,
        ImportableAndMatchable = 66,
        Startup = 68,
        Return = 69,
        System = 70,
        OptionallyEmpy = 71,
        Configurable = 72,
        CreateOnTheFly = 73,
        SaveWithParent = 74,
        Readonly = 75,
        UseDefaultValue = 76,
        ApplicationInternal = 77,
        SkipOnExport = 78,
        ImportSetter = 79,
        UserConfigurable = 80,
        PartitionConfigurable = 81,
        DefaultConfigurable = 82,
        Client = 83,
        Notes = 84,
        Configuration = 85,
        Events = 86,
        Cloneable = 87,
        Required = 88,
        Writable = 89,
        ConfigurableWritable = 90,
        CanConfigurableFuture = 91,
        CanConfigurableLocalExisting = 92,
        NotExported = 93,
        ExportToConfigured = 94,
        OtherRequiredObject = 95,
        ExportToNewDevice = 96,
        NoDelete = 97,
        KeyProperty = 98,
        BuiltInObject = 99,
        Child = 100,
        ExportOnly = 101,
        ImportExport = 102,
        Convertible = 103,
        Key = 104,
        TableViewer = 105,
        ListViewer = 106,
        ConfigurableInAll = 107,
        PartitionUpdate = 108,
        SystemSetup = 109,
        ClientDiagnostics = 110,
        SetupAssistant = 111,
        IntegrationActions = 112,
        NonConfigurable = 113,
        Mandatory = 114,
        Export = 115,
        ExportEnumsAsExternalIdString = 116,
        ExportAsInternalString = 117,
        ImportRequired = 118,
        NoAssociation = 119,
        ObjectEditor = 120,
        WizardExtendedKey = 121,
        WizardExtendedAttribute = 122,
        WizardPartTwoBasic = 123,
        View = 124,
        Update = 125,
        NoExport = 126,
        NoRestore = 127,
        NoUpdate = 128,
        AuditDetailIgnore = 129,
        AuditDetailCopyFromRelated = 130,
        AuditDetailField = 131,
        AuditDetailReference = 132,
        WeakReference = 133,
        None = 134,
        DoNotLog = 135,
        ListMainFind = 136,
        Serialize = 137,
        NoReset = 138,
        ReferenceLink = 139,
        ObjectMovementRelatedProperty = 140,
        ExportAllowed = 141,
        Persistent = 142,
        CacheUpdateEnabled = 143,
        MaintainCaseOnPromptForConfig = 144,
        AddToMandatory = 145,
        DataGroup = 146,
        NoBackup = 147,
        ModelComparison = 148,
        All = 149,
        UpdateInTemplate = 150,
        Upgradeable = 151,
        Editable = 152,
        DontConfigureExportTemplate = 153,
        GlobalConfigurable = 154,
        LocalConfigurable = 155,
        Default = 156,
        Removed = 157,
        SiteRegistration = 158,
        BackUpConfiguration = 159,
        IdOnly = 160,
        Nullable = 161,
        DynamicType = 162,
        StandardVisibility = 163,
        Override = 164,
        Import = 165,
        NoConfigFile = 166,
        NoDefaultValue = 167,
        LimitedToLocalSite = 168,
        Hidden = 169,
        Distributable = 170,
        Auditable = 171,
        SampleDataValue = 172,
        CannotDelete = 173,
        AllowCreate = 174,
        Searchable = 175,
        Quickviewable = 176,
        CanModifyPostCreation = 177,
        ForceSkip = 178,
        CrossRefAllowed = 179,
        Type = 180,
        Delete = 181,
        Add = 182,
        Immutable = 183,
        ObjectKeyRelated = 184,
        InUpdateChanges = 185,
        Logged = 186,
        Online = 187,
        PartitionHeaderControl = 188,
        MonitorChanges = 189,
        CopiedInConfiguration = 190,
        ValueRequiredWhenImporting = 191,
        UseCaseInsensitiveNamesForLookup = 192,
        IdentifiesRow = 193,
        MandatoryUIChange = 194,
        Inlined = 195,
        Referenced = 196,
        MaximumDataType = 197,
        EvertzResources = 198,
        OperationDesign = 199,
        SetValue = 200,
        Indexed = 201,
        LiveMonitoring = 202,
        NotSuppressAudit = 203,
        NoImport = 204,
        Replication = 205,
        Normal = 206,
        NormalOptional = 207,
        ValidateModulePresent = 208,
        ValidateEditAny = 209,
        DownLoadWithSchema = 210,
        Powerups = 211,
        DisplayName = 212,
        SelectFromObjectList = 213,
        EnumeratedType = 214,
        NoUploadOnUpdate = 215,
        NoUploadOnCreate = 216,
        DownloadOnlyOnCreate = 217,
        UserCanConfigure = 218,
        UserCanChangeNewValue = 219,
        UserCanChangeSavedValue = 220,
        Attribute = 221,
        Range = 222,
        Info = 223,
        Search = 224,
        IgnoreByTemplateChecks = 225,
        NoEditableAssociations = 226,
        Configurable_SerializeOutOfAuditInfo = 227,
        IncludeInConfigurableParameters = 228,
        IncludeModuleTags = 229,
        IncludeInUpdateParameters = 230,
        ExcludeFromConfigurableParameters = 231,
        UserAppliedConfiguration = 232,
        AsRequired = 233,
        OfflineMode = 234,
        Image = 235,
        GroupableProperty = 236,
        SelectAll = 237,
        rwii = 238,
        rw = 239,
        Board = 240,
        Partition = 241,
        IsVirtual = 242,
        IsCloneable = 243,
        IsConfigurable = 244,
        AssociateIdWithTheParentName = 245,
        Common = 246,
        SelectorAttribute = 247,
        DefineableAttribute = 248,
        EnumerationAttribute = 249,
        RetrievableFromServer = 250,
        IsNonUserConfigurable = 251,
        UpLoad = 252,
        DownLoad = 253,
        Redirection = 254,
        Filter = 255,
        EventMessage = 256,
        EnableShared = 257,
        EnableUserUpdatable = 258,
        Lookup = 259,
        NoCopy = 260,
        EnableCustomization = 261,
        NoHistogram = 262,
        Fixed = 263,
        IgnoreForAudit = 264,
        ParentLink = 265,
        PropertyLink = 266,
        Autocalculated = 267,
        ListViewColumn = 268,
        Field = 269,
        FieldSearchAndSort = 270,
        Root = 271,
        PathFullUpdate = 272,
        Path = 273,
        LinkedControlMustBeReadOnly = 274,
        NotRequirable = 275,
        UpdateDependsOnOwner = 276,
        UpdateDependsOnLink = 277,
        OnlyAppConfiguration = 278,
        SAMonitoring = 279,
        SAConfiguration = 280,
        TwoUIPropertyConfiguration = 281,
        LookUpArgument = 282,
        Hardware = 283,
        SetDefaultAccess = 284,
        AlwaysGetValue = 285,
        MultiMAS = 286,
        SearchAndReplace = 287,
        ObjectReference = 288,
        ExportSchema = 289,
        ImportXML = 290,
        DisplayInSelectionGrid = 291,
        Create = 292,
        Edit = 293,
        EditOnly = 294,
        KeyFieldForImportExport = 295,
        DefaultSelectedForSearch = 296,
        SelectableForSearch = 297,
        SkipImport = 298,
        ImportMatchKey1 = 299,
        ExportMatchKey1 = 300,
        ExportHeader = 301,
        SkipExport = 302,
        DirectAssociation = 303,
        ConfigurationKey = 304,
        ConfigurationValue = 305,
        Modify = 306,
        CodeModule = 307,
        OCXModule = 308,
        LocalOnly = 309,
        UpdatedOnServer = 310,
        UpdatedOnMAS = 311,
        MAS = 312,
        CustomSetOnly = 313,
        ID = 314,
        AllowSetValue = 315,
        AllowUpgradeMASSetValue = 316,
        PropertyValues = 317,
        IdentifyEntity = 318,
        ShowAsUserEditableOnChild = 319,
        SkipCompare = 320,
        LookupValPrimary = 321,
        LookupValSecondary = 322,
        CheckForRestrictedIDs = 323,
        RecomputeGUIDs = 324,
        ConfigurableOnCreate = 325,
        TemplateUniqueProperty = 326,
        Output = 327,
        ThumbnailDisplay = 328,
        LocalConfig = 329,
        Replicate = 330,
        DefaultMembershipListItemProperty = 331,
        SupportedInImport = 332,
        ConfigurableByScheduled = 333,
        ConfigurableByUserImport = 334,
        ConfigurableByUser = 335,
        ConfigurableByXmlImport = 336,
        HWAdd = 337,
        HWEdit = 338,
        RecommendListDisplay = 339,
        SimpleQuery = 340,
        ComplexQuery = 341,
        Container = 342,
        Global = 343,
        ManualSplit = 344,
        AdditionalMembershipListItemProperty = 345,
        OptionalUpdate = 346,
        DoNotShow = 347,
        DoNotImport = 348,
        DefaultIsNullable = 349,
        CreateDefaultPermissionsColumn = 350,
        CreateDefaultDynamicView = 351,
        IncludeSystemReservedReference = 352,
        IncludeWithAbridgedExportAndImport = 353,
        AlwaysCommit = 354,
        SupportIntegerIDs = 355,
        ViewAsColumn = 356,
        EditSupported = 357,
        KernelServer = 358,
        UIOnly = 359,
        LocalView = 360,
        EnforceSchemaVersion = 361,
        EnforcePartition = 362,
        EnforceFederatedObject = 363,
        OperatorConfig = 364,
        NewObject = 365,
        AllowUpdate = 366,
        ExcludeFromConfigurationTool = 367,
        MakeBrowsable = 368,
        MakeEditable = 369,
        HideInConfigTool = 370,
        CrossFireSDK = 371,
        TaskStripOnly = 372,
        SystemProperty = 373,
        PartitionMustBeChangable = 374,
        AllUse = 375,
        ConfigurableAttr1PMC = 376,
        Updatable = 377,
        Creatable = 378,
        Deletable = 379,
        Copyable = 380,
        Replicated = 381,
        Editing = 382,
        SetOnce = 383,
        Selectable = 384,
        Viewing = 385,
        ReadOnlyWhenUpdate = 386,
        RequiredWhenNew = 387,
        ForceGenerateProperty = 388,
        Reconcile = 389,
        ServerOnly = 390,
        Downgradeable = 391,
        HighPerformance = 392,
        ConfigClientReadWrite = 393,
        ConfigServerReadOnly = 394,
        ConfigurableVisibleDerived = 395,
        ConfigurableCreatable = 396,
        ConfigurableWorksInVerificationMode = 397,
        ConfigurableAndPrintableJournalEnabled = 398,
        UsrAdd = 399,
        UsrEdit = 400,
        AdmAdd = 401,
        AdmEdit = 402,
        AdmCopy = 403,
        UsrRem = 404,
        UsrSrc = 405,
        AdmRem = 406,
        AdmSrc = 407,
        HasReferences = 408,
        DontConfigure = 409,
        DontPublish = 410,
        AcceptsPoll = 411,
        NotSaveToCache = 412,
        HideCompare = 413,
        IDValue = 414,
        VersionUpgradeOnly = 415,
        MasVisibility = 416,
        BuiltIn = 417,
        CanConfigure = 418,
        CanDisplay = 419,
        CanImport = 420,
        UseAsLookUpField = 421,
        UseAsAlternateKey = 422,
        UseAsMandatoryLookUpField = 423,
        NoImportCheck = 424,
        NotInQueryEditor = 425,
        ExcludeFromExport = 426,
        Label = 427,
        BitWiseUShort = 428,
        FireForState = 429,
        SwitchConfigurable = 430,
        Insert = 431,
        Summary = 432,
        CustomImportExport = 433,
        IncludeDefaultValue = 434,
        SkipOnCreate = 435,
        UseSelectedPartitionOnCreate = 436,
        Excluded = 437,
        HideInClientUI = 438,
        Modifiable = 439,
        Moveable = 440,
        FieniteDomain = 441,
        Everywhere = 442,
        Drop = 443,
        UsedForLookup = 444,
        UsedForFieldCache = 445,
        UserSelectable = 446,
        IsLookup = 447,
        EvenIfAutoGeneratedKey = 448,
        AllowNull = 449,
        AllowEmptyCollection = 450,
        RemoveReplaceOnly = 451,
        InternalOnly = 452,
    }


    /// <summary>
    /// None is -1 so that it can never clash with a real operator, which starts at 0.
    /// </summary>
    public enum CriteriaOperator
    {
        None = -1,
        And = 0,
        Or = 1,
        Not_In = 2, // Not Contained
        And_Not_In = 3,
        Or_Not_In = 4,
        Combine_And = 5,
        All = 9,
        Any = 10,
        Normal = 11,
        NoneBefore = 12,
        AutomaticAnd = 13,
        UnaryCriteria = 15,
        Equal = 17,
    };


    /// <summary>
    /// The reserved argument is passed through with no meaning defined here.
    /// </summary>
    public interface ISignatureValidation
    {
        void Validate(System.Type logType, int queryObjectId, object reserved);
    }


    public interface ISignature
    {
		/// <summary>
		/// Rehash checks a message against a signature produced by Sign.
		/// </summary>
		byte[] Sign(string data);
		bool Rehash(string journalMsg, byte[] signature);
    }


    public interface ILogSignature
    {
        byte[] Sign(string data);
        bool Rehash(string journalMsg, byte[] signature);
        /// <summary>
        /// FormatJournal receives the previous message, so each formatted entry depends on its
        /// predecessor. Entries must be processed in order.
        /// </summary>
        string FormatJournal(object[] message, string previousMsg);
    }



    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.CrossFireWebServices)]
    public interface ICcureIdUtilities
    {
        /// <summary>
        /// Only badgeid is meaningful, as the names of the other two parameters indicate.
        /// </summary>
        LanneDex.CrossFire.Common.Core.ServerResult GetBadgePreview(string badgeid, string notUsed1, string notUsed2);
        LanneDex.CrossFire.Common.Core.ServerResult GetBadgeByPersonIDBadgeID(string personnelid, string badgeid);
        LanneDex.CrossFire.Common.Core.ServerResult GetBadgeByPersonIDBadgeID(string personnelid, string badgeid, string visitid);

    }

    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.CrossFireWebServices)]
    public interface ICrossfireWebUtility
    {
        /// <summary>
        /// The service and method are named as strings, and arguments travel inside one CoreDSO, so
        /// a misspelt name fails only at run time.
        /// </summary>
        ServerResult ExecuteWebServiceRequest(
            string ServiceName,
            string ServiceMethod,
            CoreDSO argValuesObject,
            string culture);

        // Next two methods intended for test harness.
        object WebUtilityTestMethod(
                string[] stringArrayArgument,
                int intArgument,
                int[] intArrayArgument,
                DataServiceLayer.CoreDSO dsoArgument,
                DataServiceLayer.CoreDSO[] dsoArrayArgument);
        /// <summary>
        /// Has no arguments, so it can exercise the call path without serialising any data.
        /// </summary>
        string WebUtilityTestNoArgs();

        // Next two methods intended for VP_WEBUTILITES test.
        ServerResult WebUtilityFindObject(ObjectIdentifier id, bool loadAggregateCollection);
        /// <summary>
        /// Pairs with WebUtilityFindObject to round-trip an object through the utility.
        /// </summary>
        ServerResult WebUtilityTestPersistObject(CoreDSO dsoToPersist);

    }

    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.CrossFireWebServices)]
    public interface ICertGen
    {
        string GetCertLocation();
        string GetSSL();
        string CertLocation(string certLocation);
        string SSLexecutable(string sslPath);
        /// <summary>
        /// Returns a list of byte arrays. The certificate parameters are passed as separate strings
        /// and ints.
        /// </summary>
        List<byte[]> MakeCert(string certType, string certName, string certCountry, string certCity, string certState, string certOU, string certORGname, string certEmail, int certExpire, int certStrength);
        void GenConfigFiles();
        byte[] FileToList(string inFile);
        /// <summary>
        /// The certificate and key are supplied as separate blobs.
        /// </summary>
        List<byte[]> ImportCert(string certType, byte[] certBlob, byte[] keyBlob);
        ArrayList ServerInfo();
    }

    public interface IManualActionSupport
    {
        /// <summary>
        /// Manual action code needs only a display name and the controller attachment test from an
        /// object.
        /// </summary>
        string ObjectName { get; }
        bool IsAttachedToAController();
    }

    public interface IQueryEditorAdapter
    {
        /// <summary>
        ///  Modifies the edit control
        ///  I.e. lock read only, set Max Length, Font, popup windows ...
        /// </summary>
        /// <param name="editControl">Standard edit control, 
        ///     but the Text must ne set by the caller</param>
        /// <param name="queryPropertyInfo">Query Property Info about the column</param>
        void AdjustEditControl(System.Windows.Forms.Control editControl, IQueryPropertyInfo queryPropertyInfo);

        /// <summary>
        /// Adjust Expression for a sepcial type 
        ///   I.e. custom title and image display,
        ///   translation of LAID,  type conversion 
        ///   assigning of  passwords/LAIDS values directly to the control.Text)
        /// </summary>
        /// <param name="expression">CriteriaExpression to adjust</param>
        /// <param name="queryPropertyInfo">Query Property Info about the column</param>
        void AdjustExpression(CriteriaExpression expression, IQueryPropertyInfo queryPropertyInfo);

        /// <summary>
        /// Assigns a value to the object as stored in the criteria entered, if type differs
        ///  I.e. Date -> DateTime 
        /// </summary>
        /// <param name="queryPropertyInfo">Query Property Info about the column</param>
        object ConvertValueType(IQueryPropertyInfo queryPropertyInfo, object value);

        /// <summary>
        /// Get the DataBinding property of the edit control
        /// </summary>
        string EditControlBindingProperty { get; }

        
        /// <summary>
        /// Get the EditControl Type
        /// </summary>
        Type EditControlType { get; }


    }

    /// <summary>
    /// Information about a property shown in a query view.
    /// Used in QueryEditorControl
    /// Provides more information then PropertyDescriptor.
    /// Also works for Dynamic Types, when no PropertyDescriptor is available.
    /// I.e. (Multi-Ref M2Re.Ref_First, LinkedValues)
    /// </summary>
    public interface IQueryPropertyInfo
    {
        /// <summary>
        /// The Type of the property to be edited.
        /// May differ from the PropertyDescriptors Type.
        /// For instance a linked, Translation or Cross-property has often string as PropertyDescriptor.PropertyType,
        /// but a more precise type here.
        /// </summary>
        Type PropertyType { get; }

        /// <summary>
        /// The name of the Property.
        /// </summary>
        string PropertyName { get; }
        
        /// <summary>
        /// The type of the object the property belongs to.
        /// </summary>
        Type ReflectedType { get; }

        /// <summary>
        /// Information about the query what should be displayed.
        /// </summary>
        ExtendedDataColumn ExtendedInfo { get; }

        /// <summary>
        /// Attributes of the Property
        /// </summary>
        object[] Attributes { get; }

        /// <summary>
        /// Return the corresponding PropertyDescriptor
        /// </summary>
        /// <returns>corresponding PropertyDescriptor</returns>
        System.ComponentModel.PropertyDescriptor GetPropertyDescriptor();
    }

    /// <summary>
    /// Editing and running a query are validated separately, so one check can pass while the other
    /// rejects.
    /// </summary>
    public interface IValidateQuery
    {
        void ValidateEditQuery(CriteriaExpression[] criterias);
        void ValidateRunQuery(QueryExpression queryExp);

        /// <summary>
        /// True for the operation to continue
        /// False to terminate operation PRIOR to Query Execution
        /// </summary>
        bool RequireAttachedQuery();
    }

    /// <summary>
    /// The object is untyped, so handlers must cast it themselves.
    /// </summary>
    public delegate void DataServiceObjectChangedDelegate(object dslObject, EventArgs evtArgs);


/// <summary>
/// Data Types for Dynamic Views and Lookups
/// </summary>
[Serializable]
public enum DynamicViewColumnType
{
    /// <summary>
    /// Later members take implicit values 1 to 6, so their order fixes their numbers.
    /// </summary>
    XMLColumn = 0,

    /// <summary>
    /// Column contains translated Values, shown as TranslateValue   
    /// </summary>
    TranslateColumn,

    /// <summary>
    /// Column contains dates, shown as Date
    /// </summary>
    Date,

    /// <summary>
    /// Column contains dates and time, shown as DateTime
    /// </summary>
    DateTime,

    /// <summary>
    /// Column contains time, shown as Time
    /// </summary>
    Time,

    /// <summary>
    /// Column contains an relative image, shown as Image
    /// </summary>
    Image,

    /// <summary>
    /// Column contains Date and Time, in UTC-Time,
    /// shown as DateTime in local time.
    /// </summary>
    UTCDateTime,
        // members used by callers across the parts, added after the original ones
        TimeSpan = 7,
        DataTypeTimeString = 8,
        DataTypeDateString = 9,
        Auto = 10,
        DateTimePicker = 11,
        Searched = 12,
        Visible = 13,
        TimeStamp = 14,
        LocalTime = 15,
        CreateAndView = 16,
        Filter = 17,
        HeaderDataGrid = 18,
        Translatable = 19,
        ViewableAndConfigurable = 20,
        DynamicViewDateTime = 21,
        DynamicViewEnumText = 22,
        AutoDetect = 23,
        Lightweight = 24,
        Primary = 26,
        Defined = 27,
        NotSearchable = 28,
        Modified = 29,
        Created = 30,
        Other = 31,
        Common = 32,
        DateTransfer = 33,
        Searchable = 34,
        EditAndCreateAndView = 35,
        Configurable = 36,
        SqlDate = 37,
        SqlTime = 38,
        SqlTimeStamp = 39,
        DateTimeColumn = 40,
        DateTimeCandidate = 41,
        Editable = 42,
        ViewOnly = 43,
        DateTimeStandard = 44,
        Text = 45,
        Duration = 46,
        ResourceId = 47,
        ShortDateTime = 48,
        LongDateTime = 49,
        VisibleAndSortable = 50,
        CommonDateTime = 51,
        SQLDateTime = 52,
        JournalDateTime = 53,
        Data = 54,
        NetworkConditional = 55,
        FileTypePortrait = 56,
        Value = 57,
        DateTimeLocal = 58,
        DateTimeWithSeconds = 59,
        Computed = 60,
        Grid = 61,
        AlarmHelp = 62,
        CrossFireDateTime = 63,
        DisplayedByDefault = 64,
        OrderBy = 65,
        DateTime_Type = 66,
        Date_Type = 67,
        LocalDateTime = 68,
        ColumnSelectable = 69,
        AutoColumn = 70,
        None = 71,
        BaseProperty = 72,
        DynamicViewRow = 73,
        DateTimeRange = 74,
        IsOptional = 75,
        DisplayOnly = 76,
        AuditTime = 77,
        LastModifiedTime = 78,
        OtherValue = 79,
        Filterable = 80,
        CustomsQuery = 81,
        Custom = 82,
        Column = 83,
        ActivationDate = 84,
        Client = 85,
        List = 86,
        Generic = 87,
        Detail = 88,
        SpecialView = 89,
        OptionalHidden = 90,
        ImageColumn = 91,
        HeaderColumn = 92,
        DateTimeLocalize = 93,
        Public = 94,
        DateTimeParameters = 95,
        ReadWrite = 96,
        TimeEvent = 97,
    } /* DynamicViewColumnType enum */


/// <summary>
/// DateRange  , range of a date against Now, I.e. Today, Yesterday ...
/// </summary>
[Serializable]
public enum DateRange
{
    /// <summary>
    /// Not defined, GetDateInRange will return null;
    /// </summary>
    Undefined = -1,

    /// <summary>
    /// [Today starts at 00:00, and ends at Now]
    /// </summary>
    Today = 0,

    /// <summary>
    /// [Yesterday starts at 00:00, ends at 23:59]
    /// </summary>
    Yesterday = 1,

    /// <summary>
    /// [Last Hour starts last full hour]
    /// </summary>
    LastHour = 2,

    /// <summary>
    /// [Last 6 Hour starts at 6 hour before the last hour]
    /// </summary>
    Last6Hours = 3,

    /// <summary>
    /// [Last 12 hour starts 12 hour before last hour]
    /// </summary>
    Last12Hours = 4,

    /// <summary>
    /// [Last 24 hours starts 24 hour before last hour]
    /// </summary>
    Last24Hours = 5,

    /// <summary>
    /// [Last 48 hours starts 48 hour before last hour]
    /// </summary>
    Last48Hours = 6,

    /// <summary>
    /// [Last 7 days start at 7 days ago, at 00:00]
    /// </summary>
    Last7Days = 7,

    /// <summary>
    /// [Last 30 days start at 30 days ago, at 00:00]
    /// </summary>
    Last30Days = 8,

    /// <summary>
    /// This member has no range description. Its neighbours use Last30Days for 30 days and
    /// Next12Month for 365 days.
    /// </summary>
    Last12Month = 9,


    /// <summary>
    /// [Tomorrow starts at 00:00, ends at 23:59 next day]
    /// </summary>
    Tomorrow = 10,

    /// <summary>
    /// [Next 7 days, starts at 00:00]
    /// </summary>
    Next7Days = 11,

    /// <summary>
    /// [Next 30 days, starts at 00:00]
    /// </summary>
    Next30Days = 12,

    /// <summary>
    /// [Next 365 days, starts at 00:00]
    /// </summary>
    Next12Month = 13,

} /* DateRange enum */





    /// <summary>
    /// Access type against the given objectId class fields.
    /// </summary>
    public enum FieldPrivilege
    {
        /// <summary>
        /// Implicit values run 0 to 3, with full access as the default value 0.
        /// </summary>
        FieldFullAccess,
        FieldReadOnly,
        FieldNoAccess,
        FieldInvalid,
        // members used by callers across the parts, added after the original ones
        Hidden = 6,
        Enabled = 7,
    }


    /// <summary>
    /// Interface for DataServiceObject or CoreDSO wrapper enables use in 
    /// QueryGeneratorControl and QueryEditorControls.
    /// 
    /// Instance is created by IExtendedDataObjectAccess and at client and server.
    /// Server also required for Query-Generation.
    /// 
    /// Stored in QueryExpression, will return references to the objects it is
    /// created on!
    /// </summary>
    public interface IContext
    {
         /// <summary>
         /// Lets callers tell an empty context from one built on an object.
         /// </summary>
         bool IsDefined {get;}
         
    }


    /// <summary>
    /// Combines the activity message type and type collection item contracts, and adds the query
    /// used by default for this message type.
    /// </summary>
    public interface IActivityMessageType : LanneDex.CrossFire.Common.DataServiceLayer.ICoreActivityMessageType, LanneDex.CrossFire.Common.DataServiceLayer.ITypeCollectionItem
    {
        MessageTypeQueryExpression DefaultExpression {
            get;
        }
    }


}
