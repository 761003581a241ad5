using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Data;
using LanneDex.CrossFire.Common.Core;
using System.Collections;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Resources;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    #region Interfaces

    #region IDataServiceObject Interface
    /// <summary>
    /// The interface GUID is part of the COM identity, so changing it breaks existing COM
    /// consumers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C1FCB391-0BCD-444d-A46F-49872C397465")]
    public interface IDataServiceObject
    {
        /// <summary>
        /// Provide the ability to return the collection relationship that the object is part of.
        /// </summary>
        AggregateCollection Container { get; }

        /// <summary>
        /// Provides read-only access to an objects key.
        /// </summary>
        ObjectKey ObjectKey { get; }

        /// <summary>
        /// Provides get/set access to the delete flag for this object.
        /// </summary>
        bool MarkForDeletion { get; set; }

        /// <summary>
        /// Provides the current state of the object.
        /// </summary>
        ObjectState State { get; }

        PropertyIndexer Property { get; }

        Guid ContextId { get; set; }

        IDataServiceObject Aggregate { get; }

        void CopyTo(IDataServiceObject newObject);

        bool DeleteHandlesContainer { get; }

        void Dispose();

        void SetNull(string propertyName);

        void SetIntrinsicID(string property, object value);

        /// <summary>
        /// Each record passed in is run through the callback to map old identifiers to new ones,
        /// and the rows touched are returned.
        /// </summary>
        IEnumerable<SaSObjectIdConversion.SasConversionDataRow> UpdateHiddenKey(SaSObjectIdConversion.SasConversionDataRow[] records, SaSObjectIdConversion.ConvertObjectId ConvertObjectIdCallback);
    }
    #endregion

    #region IDataServiceEngine Interface
    /// <summary>
    /// Only service callers may use this engine, so client code must reach it through a proxy.
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Service)]
    public interface IDataServiceEngine
    {
        /// <summary>
        /// Creates a partial object of type 'typeName' and drops it into the changed objects collection.
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns></returns>
        DataServiceObject Create(string typeName);

        /// <summary>
        /// Creates a partial object within the DSL and persists it to the data source.
        /// </summary>
        /// <param name="objectToSave"></param>
        /// <returns></returns>
        ServerResult PersistObject(IDataServiceObject objectToSave);

        /// <summary>
        /// Deletes the object identified by the object key specified.
        /// </summary>
        /// <param name="objectKeyToDelete"></param>
        /// <returns></returns>
        ServerResult DeleteObject(ObjectKey objectKeyToDelete);

        /// <summary>
        /// Updates the object identified by the object key specified.
        /// </summary>
        /// <param name="objectKeyToUpdate"></param>
        /// <param name="propertyNames"></param>
        /// <param name="propertyValues"></param>
        /// <returns></returns>
        ServerResult UpdateObject(ObjectKey objectKeyToUpdate, string[] propertyNames, object[] propertyValues);

        /// <summary>
        /// Updates the object identified by the object key specified.
        /// </summary>
        /// <param name="objectKeyToUpdate"></param>
        /// <param name="propertyNames"></param>
        /// <param name="propertyValues"></param>
        /// <param name="loadContainer">True is the Object is to be loaded with it's AggregateCollection false otherwise</param>
        /// <returns></returns>
        ServerResult UpdateObject(ObjectKey objectKeyToUpdate, string[] propertyNames, object[] propertyValues, bool loadContainer);

        /// <summary>
        /// Creates a partial object from the specified object key.
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        DataServiceObject CreateFromTemplate(ObjectKey template);

        /// <summary>
        /// Finds an object by the specified primary key.
        /// </summary>
        /// <param name="ok"></param>
        /// <param name="loadAggregateCollection"></param>
        /// <returns></returns>
        DataServiceObject FindByPrimaryKey(String classType, Object[] keys, bool loadAggregateCollection);

        /// <summary>
        /// Finds an object by the specified primary key.
        /// </summary>
        /// <param name="ok">The object identifier.</param>
        /// <param name="loadAggregateCollection">True is the Object is to be loaded with it's AggregateCollection false otherwise</param>
        /// <returns></returns>
        DataServiceObject FindByPrimaryKey(ObjectKey ok, bool loadAggregateCollection);

        /// <summary>
        /// Finds an object by the specified primary key.
        /// </summary>
        /// <param name="ok">The object identifier.</param>
        /// <param name="loadAggregateCollection">True is the Object is to be loaded with it's AggregateCollection false otherwise</param>
        /// <param name="remoteProxyOption">Remote Proxy Option</param>
        /// <returns></returns>
        DataServiceObject FindByPrimaryKey(ObjectKey ok, bool loadAggregateCollection, RemoteProxyOption remoteProxyOption);

        /// <summary>
        /// Finds an object.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="whereClause">The where clause.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        DataServiceObject Find(string typeName, string whereClause, object[] parameters, bool loadAggregateCollection);

        /// <summary>
        /// Finds an object.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="whereClause">The where clause.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="remoteProxyOption">Remote Proxy Option</param>
        /// <returns></returns>
        DataServiceObject Find(string typeName, string whereClause, object[] parameters, bool loadAggregateCollection, RemoteProxyOption remoteProxyOption);

        /// <summary>
        /// The FindCollection method implements the Find All/Browse DataService semantics.  It creates a collection that holds objects that
        /// meet the specified criteria.
        /// </summary>
        /// <param name="fullClassName">The fully qualified type name of the objects that will be contained in the collection.</param>
        /// <param name="properties">The specific properties of the object that should be retrieved.  Not specifying a property will
        /// allow all properties to be returned.  If properties are specified, the identity of the object will also be automatically retrieved and
        /// assigned to the object.</param>
        /// <param name="whereClause">A string of code that evaluates to a boolean value.  Indicates whether or not a given object should
        /// be included in a DataServiceCollection.</param>
        /// <param name="args">A variable number of arguments that will be replaced in the stringified format tags of the same index in the where clause.
        /// Eg. The 'this' keyword in the where clause can take in an argument list by using the syntax {0}, {1}, {2} where 0, 1 and 2 are the format indexes 
        /// and the place for replacement.</param>
        /// <returns></returns>
        DataServiceCollection FindCollection(string typeOfCollectionMembersName, string whereClause, object[] args);

        /// <summary>
        /// The FindCollection method implements the Find All/Browse DataService semantics.  It creates a collection that holds objects that
        /// meet the specified criteria.
        /// </summary>
        /// <param name="fullClassName">The fully qualified type name of the objects that will be contained in the collection.</param>
        /// <param name="properties">The specific properties of the object that should be retrieved.  Not specifying a property will
        /// allow all properties to be returned.  If properties are specified, the identity of the object will also be automatically retrieved and
        /// assigned to the object.</param>
        /// <param name="whereClause">A string of code that evaluates to a boolean value.  Indicates whether or not a given object should
        /// be included in a DataServiceCollection.</param>
        /// <param name="args">A variable number of arguments that will be replaced in the stringified format tags of the same index in the where clause.
        /// Eg. The 'this' keyword in the where clause can take in an argument list by using the syntax {0}, {1}, {2} where 0, 1 and 2 are the format indexes 
        /// and the place for replacement.</param>
        /// <returns></returns>
        DataServiceCollection FindCollection(string typeOfCollectionMembersName, string whereClause, object[] args, string[] properties);

        /// <summary>
        /// Finds multiple objects.
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        DataServiceCollection FindCollection(CollectionCriteria criteria);

        /// <summary>
        /// The FindCollection method implements the Find All/Browse DataService semantics.  It creates a collection that holds objects that
        /// meet the specified criteria.
        /// </summary>
        /// <param name="fullClassName">The fully qualified type name of the objects that will be contained in the collection.</param>
        /// <param name="properties">The specific properties of the object that should be retrieved.  Not specifying a property will
        /// allow all properties to be returned.  If properties are specified, the identity of the object will also be automatically retrieved and
        /// assigned to the object.</param>
        /// <param name="whereClause">A string of code that evaluates to a boolean value.  Indicates whether or not a given object should
        /// be included in a DataServiceCollection.</param>
        /// <param name="args">A variable number of arguments that will be replaced in the stringified format tags of the same index in the where clause.
        /// Eg. The 'this' keyword in the where clause can take in an argument list by using the syntax {0}, {1}, {2} where 0, 1 and 2 are the format indexes 
        /// and the place for replacement.</param>
        /// <param name="options">Indicates whether or not paging should be turned on and the page number to retrieve.  It also indicates the number 
        /// of objects per page.</param>
        /// <param name="dataConversions">Converts the data in its object-based value form to suit user-level code. Eg. In the database table, 
        /// an object may have an int type 5 for the status field, which means 'Active'. You may want to convert the int value 5 to 'Active' string 
        /// value to suit user-level code.</param>
        /// <param name="localizationInfo">Provides any required localization information if this was a localized search.</param>
        /// <returns></returns>
        DataServiceCollection FindCollection(string typeOfCollectionMembersName, string whereClause, object[] args, string[] properties, CollectionOptions options, Dictionary<Type, Type> dataConversions, LocalizationInfo localizationInfo);

        /// <summary>
        /// Finds multiple objects.
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="dataConversions">Converts the data in its object-based value form to suit user-level code. Eg. In the database table, 
        /// an object may have an int type 5 for the status field, which means 'Active'. You may want to convert the int value 5 to 'Active' string 
        /// value to suit user-level code.</param>
        /// <param name="localizationInfo">Provides any required localization information if this was a localized search.</param>
        /// <returns></returns>
        DataServiceCollection FindCollection(CollectionCriteria criteria, Dictionary<Type, Type> dataConversions, LocalizationInfo localizationInfo);

        /// <summary>
        /// The FindComplexCollection method implements the Find All/Browse DataService semantics, for multiple tables.  It creates a collection that holds objects that
        /// meet the specified criteria.
        /// </summary>
        /// <param name="typeOfCollectionMembersWithColumns"></param>
        /// <param name="queryExpression"></param>
        /// <param name="options"></param>
        /// <param name="dataConversions"></param>
        /// <param name="localizationInfo"></param>
        /// <param name="mappings"></param>
        /// <returns></returns>
        ComplexDataServiceCollection FindComplexCollection(Dictionary<string, string[]> typeOfCollectionMembersWithColumns,
                                                           string queryExpression,
                                                           CollectionOptions options,
                                                           Dictionary<Type, Type> dataConversions,
                                                           LocalizationInfo localizationInfo,
                                                           DataServiceCollectionMapping[] mappings);

        /// <summary>
        /// Finds multiple objects, for multiple tables.
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="dataConversions"></param>
        /// <param name="localizationInfo"></param>
        /// <returns></returns>
        ComplexDataServiceCollection FindComplexCollection(ComplexCollectionCriteria criteria, Dictionary<Type, Type> dataConversions, LocalizationInfo localizationInfo);


        /// <summary>
        /// Finds the object and returns the Journal Log object in a serialized form.
        /// </summary>
        /// <param name="objectId"></param>
        /// <returns></returns>
        byte[] Find(ObjectIdentifier objectId);

        /// <summary>
        /// Executes the search for the DataTable and returns the data table in a serialized form.
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        byte[] FindDataTable(CollectionCriteria criteria);

        /// <summary>
        /// Executes the search for the DataTable and returns the data table in a serialized form.
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="localizationInfo"></param>
        /// <returns></returns>
        byte[] FindDataTable(CollectionCriteria criteria, LocalizationInfo localizationInfo);

        /// <summary>
        /// exectues the search for the DataSet and returns the data table in a serialized form.
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        byte[] FindDataSet(ComplexCollectionCriteria criteria);

        /// <summary>
        /// exectues the search for the DataSet and returns the data table in a serialized form.
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="localizationInfo"></param>
        /// <returns></returns>
        byte[] FindDataSet(ComplexCollectionCriteria criteria, LocalizationInfo localizationInfo);

        /// <summary>
        /// The FindSchema method implements the FindSchema service semantics.  It sends the objects generated schema to the client in a serialized form.
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns></returns>
        byte[] FindSchema(string typeFullName);


        /// <summary>
        /// Provides a mechanism to perform "bulk" inserts (database seeding).
        /// </summary>
        ServerResult BulkInsert(ObjectData[] objectDataArray);

        /// <summary>
        /// provides a hybrid of Save(), and Container.BranchSave to perform a bulk update.
        /// </summary>
        /// <param name="updateArray"></param>
        void BulkUpdateObject(object[][] updateArray);

        /// <summary>
        /// These UDF hooks are hidden from IntelliSense and open to client callers only; they are
        /// notification entry points, not part of the public API.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Client)]
        void UDFObjectChanged(DataServiceObject sender, ObjectChangedEventArgs e);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Client)]
        void UDFObjectCreated(DataServiceObject sender, ObjectCreatedEventArgs e);
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Client)]
        void UDFObjectDeleted(DataServiceObject sender, ObjectDeletedEventArgs e);

        /// <summary>
        /// Invokes re-provision sync for the device's given GUID.
        /// </summary>
        /// <param name="GUID">A Guid for the device.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Client)]
        void UDFReprovisionSync(Guid GUID);
        /// <summary>
        /// Invokes a service level operation on the server without any data or state being returned.
        /// </summary>
        /// <param name="method">The name of the method to invoke.</param>
        /// <param name="args">Arguments, if any, that will be passed into the method.</param>
        /// <param name="authorization"></param>
        /// <returns>An integer indicating success or failure.  In addition to the return code
        /// returned via the channel, 0 indicates sucess, positive numbers indicate
        /// an error that can be recoverable, and negative numbers indicate exceptional
        /// errors that cannotbe recovered from.</returns>
        ServerResult ProxyRequest(string method, object[] args, string authorization);

        /// <summary>
        /// Invokes a service level operation on the server without any data or state being returned.
        /// </summary>
        /// <param name="method">The name of the method to invoke.</param>
        /// <param name="args">Arguments, if any, that will be passed into the method.</param>
        /// <returns>An integer indicating success or failure.  In addition to the return code
        /// returned via the channel, 0 indicates sucess, positive numbers indicate
        /// an error that can be recoverable, and negative numbers indicate exceptional
        /// errors that cannotbe recovered from.</returns>
        ServerResult ProxyRequest(string method, object[] args, object[] authorization);


        /// <summary>
        /// Returns the sync scope name a type belongs to, used when the type takes part in Sync
        /// Framework provisioning.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        String FindSyncScopeForType(Type t);

        /// <summary>
        /// Deletes multiple objects from one table using column key/value pairs as the deletion filter.
        /// </summary>
        /// <param name="typeToDelete"></param>
        /// <param name="deleteFilter"></param>
        /// <returns></returns>
        ServerResult BulkDelete(string typeToDelete, Dictionary<String, Object> deleteFilter);

        /// <summary>
        /// Executes the given stored procedure on the db specified by the connection.
        /// </summary>
        /// <param name="StoredProcedureName"></param>
        /// <param name="procParams"></param>
        /// <returns></returns>
        ServerResult ExecuteStoredProcedure(CFStoredProcedure storedProcedure);

        /// <summary>
        /// Executes the given SP via name string on the db using the connection.
        /// </summary>
        /// <param name="storedProcedureFullName"></param>
        /// <param name="procParams"></param>
        /// <returns></returns>
        ServerResult ExecuteStoredProcedure(string storedProcedureFullName, object[] procParams);

        List<INotifier> GetActivityMetrics(string server);
        bool ResetActivityMetrics(string server);
        /// <summary>
        /// Removes one key from the cache so the next find reads from the store.
        /// </summary>
        ServerResult ClearCache(ObjectKey keyToPurgeFromCache);

        /// <summary>
        /// Allows you to get object counts based on object types and filtered using whereclause, args, keytype
        /// </summary>
        /// <param name="classTypes"></param>
        /// <param name="whereClause"></param>
        /// <param name="args"></param>
        /// <param name="keyType"></param>
        /// <returns></returns>
        ServerResult GetObjectCounts(string[] classTypes, CollectionOptions countType);

        /// <summary>
        /// Returns the results as notifier entries for the named server, the same way as the
        /// activity metrics above.
        /// </summary>
        List<INotifier> GetPerformanceTests(string server);
    }
    #endregion
    
    #region IActivityMessageFormat Interface
    /// <summary>
    /// Describes how one journal message is laid out; MessageItemTags maps the numbered slots in
    /// the format string to tags in the journal data.
    /// </summary>
    public interface IActivityMessageFormat
    {
        /// <summary>
        /// The ObjectID Key of the Message for which this format defines a special meaning and
        /// display layout or string format method
        /// </summary>
        int  ObjectID {get;}

        /// <summary>
        /// The MessageCode that can map back to a declared message found in the
        /// on line Message List.
        /// </summary>
        int MessageId {get;}  

        /// <summary>
        /// The Format Key of the client format item that is requesting it's layout string
        /// </summary>
        string FormatKey {get;}

        /// <summary>
        /// The default format string that is used for this Format MessageCode until the user
        /// adds their own version of the format string.  This is a suggested default.
        /// </summary>
        string DefaultFormatString{get;}

        /// <summary>
        /// The list of Tag Name Index correlations that is passed to the client to indicate
        /// how the format string which uses indexes has to be applied to the
        /// data found in the journal log.
        /// </summary>
        FormatTagData[] MessageItemTags {get;}

        /// <summary>
        /// The Activity Message Options is used to send one or more options to
        /// how this actvity message will be managed or displayed.  Whether it is applicable
        /// to the format or critical to display depends entirely on the format setup.
        /// </summary>
        string MessageOptions {get;}

        /// <summary>
        /// For messages that are generic being a general pass thru for configuration of the device,
        /// we need to provide a way to store configuration options as a message option.
        /// This will cause a problem where the configuration code must be in sync with the
        /// message item data.
        /// </summary>
        string ConfigurationOptions { get; }

        /// <summary>
        /// The version number to be used as comparison to the formatter provided on the client and
        /// resources that it was tested with etc.
        /// </summary>
        int VersionNumber { get; }

        /// <summary>
        /// These two name the tag holding the state code and the resource used to look up localized
        /// text.
        /// </summary>
        string StateCodeTag { get; }
        string ResourceName { get; }
    }
    #endregion
    
    #region ICoreActivityMessageType Interface
    /// <summary>
    /// Looks up message formats either by the format row's ObjectID or by the message code, so the
    /// two IDs must not be swapped.
    /// </summary>
    public interface ICoreActivityMessageType : ITypeCollectionItem
    {
        Type FormatBaseType { get; }

        bool Contains(int objectId);
        Type FormatTypeFromID(int objectId);
        Type FormatTypeFromMessageID(int messageId);
        IActivityMessageFormat FormatDataFromID(int objectId);
        IActivityMessageFormat FormatDataFromMessageID(int messageId);
    }
    #endregion

    #region ICoreJournalLogBase Interface

    /// <summary>
    /// The journal key is a long, unlike the int keys used elsewhere, because journal tables can
    /// grow past the int range.
    /// </summary>
    public interface ICoreJournalLogBase : IDataServiceObject
    {
        long ObjectID { get; }

        string MessageType { get; set; }

        DateTime MessageUTC { get; set; }

        int MessageLocaleOffset { get; set; }

        string AppName { get; set; }

        string ServerName { get; set; }

        DateTime ServerUTC { get; set; }

        /// <summary>
        /// Read-only because it is filled in from the server's own clock when the entry is written.
        /// </summary>
        int ServerLocaleOffset { get; }

        int FormatterID { get; }

        string PrimaryObjectName { get; set; }   

        string PrimaryObjectType { get; set; }

        Guid PrimaryObjectIdentity { get; set; }

        string SecondaryObjectName { get; set; }

        string SecondaryObjectType { get; set; }

        Guid SecondaryObjectIdentity { get; set; }

        string XmlMessage { get; set; }

        Guid IncidentGUID { get; set; }

        DateTime LastModifiedTime { get; }

        DateTime MessageDateTime { get; set; }

        DateTime ServerDateTime { get; set; }

        string MessageText { get; }

        ObjectKey PrimaryObjectKey { get; set; }

        ObjectKey SecondaryObjectKey { get; set; }

        int MessageTypeId { get; set; }

        DataServiceObject PrimaryObject { get; set; }

        DataServiceObject SecondaryObject { get; set; }

        string LogType { get; }

        void SetMessageCode(string tag, string messageText, int messageCode);

        void AddMessageItem(string tag, string messageItem);

        void AddMessageItem(string tag, object messageItem);

        void AddMessageItem(string messageItemXml);

        void AddObjectType(string tag, Type objectType);

        int FormatType { get; set; }

        int FinalFormatType { get; set; }

        System.Globalization.CultureInfo Culture { get; set; }

        string MessageOptions { get; set; }

        object[] GetMessageArray();

        string StateCode { get; }

        void ResetMessage();

        object[] SecondaryServerTasks { get; set; }
        /// <summary>
        /// Partition IDs and names are kept for both objects, so an entry stays readable after a
        /// partition is renamed or removed.
        /// </summary>
        int PrimaryPartitionID { get; set; }

        int SecondaryPartitionID { get; set; }

        string PrimaryPartitionName { get; set; }

        string SecondaryPartitionName { get; set; }

        int PartitionID { get; set; }

        ObjectKey PartitionKey { get; set; }
        String JournalLogMessageType { get; }
        DateTime MessageLocalDateTime { get; }
    }

    #endregion

    #region ICoreOperatorWithPairedRoleName Interface
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Service)]
    public interface ICoreOperatorWithPairedRoleName : IDataServiceObject
    {
        /// <summary>
        /// Returns all of the operators within the system including Operators that are not paired to an OperatorRole
        /// </summary>
        /// <param name="criteria">The CollectionCriteria criteria</param>
        /// <returns></returns>
        ServerResult GetAllOperatorsWithPairedRoleNames(ObservableCollectionCriteria criteria);

        /// <summary>
        /// Returns all of the operators within the system including Operators that are not paired to an OperatorRole
        /// </summary>
        /// <param name="pagenumber">page number to return</param>
        /// <param name="pagesize">Operators to return in operator table rather than PairedOperators table</param>
        /// <returns></returns>
        ServerResult GetAllOperatorsWithPairedRoleNames(int pagenumber, int pagesize);
    }
    #endregion

    #region ICorePartition Interface
    [ComVisible(true)]
    [GuidAttribute("4F62D286-9AA6-431a-80BD-7D37930D25A3")]
    public interface ICorePartition : IDataServiceObject
    {
        /// <summary>
        /// Identifies the Sea of Partitions it belongs to.
        /// </summary>
        int ObjectID { get; }

        /// <summary>
        /// Gives the partition's runtime type for the code that works on typed partitions.
        /// </summary>
        Type ClassType { get;}

        string Description { get; set; }

        Guid GUID { get; set;}

        int LastModifiedByID { get; set;}

        DateTime LastModifiedTime { get; set;}

        string Name { get; set;}

        bool Protected { get; set; }

        bool IsGlobalPartition { get; set; }

        /// <summary>
        /// This is used to determine what is the default partition.  Default partition is master quite by default of dsl.
        /// </summary>
        bool IsDefaultPartition { get; }
    }

    #endregion

    #region ICorePersistenceEngine Interface
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Service)]
    public interface ICorePersistenceEngine
    {
        IEnumerable<CoreDSO> FindObservableCollection(CollectionCriteria criteria, bool loadAggregateCollection, string cultureName);

        /// <summary>
        /// Persists the ICoreObject to the data store either at the "remote" layer for smart client objects or directly
        /// down the pipe for smart server objects.
        /// Note that this method is to be used with CoreObjects only (to avoid any attacks from elsewhere).
        /// </summary>
        /// <param name="objectToPersist">The object to be persisted.</param>
        /// <returns>The server result.</returns>
        ServerResult PersistObject(ICoreObject objectToPersist);
        
        /// <summary>
        /// Finds the specified object.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="loadAggregateCollection"></param>
        /// <returns>
        /// The found object if successful; otherwise null.
        /// </returns>
        ICoreObject FindObject(ObjectIdentifier id, bool loadAggregateCollection);

        /// <summary>
        /// Finds the specified object.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="loadAggregateCollection"></param>
        /// <param name="remoteProxyOption">Remote Proxy Option</param>
        /// <returns>
        /// The found object if successful; otherwise null.
        /// </returns>
        ICoreObject FindObject(ObjectIdentifier id, bool loadAggregateCollection, RemoteProxyOption remoteProxyOption);

        /// <summary>
        /// Finds the specified object.
        /// </summary>
        /// <param name="typeName">The name of the type to be found.</param>
        /// <param name="whereClause"></param>
        /// <param name="parameters"></param>
        /// <param name="loadAggregateCollection">True is the Object is to be loaded with it's AggregateCollection false otherwise</param>
        /// <returns>
        /// The found object if successful; otherwise null.
        /// </returns>
        ICoreObject FindObject(string typeName, string whereClause, object[] parameters, bool loadAggregateCollection);
    
        /// <summary>
        /// Finds the specified object.
        /// </summary>
        /// <param name="typeName">The name of the type to be found.</param>
        /// <param name="whereClause"></param>
        /// <param name="parameters"></param>
        /// <param name="remoteProxyOption">Remote Proxy Option</param>
        /// <returns>The found object if successful; otherwise null.</returns>
        ICoreObject FindObject(string typeName, string whereClause, object[] parameters, bool loadAggregateCollection, RemoteProxyOption remoteProxyOption);

        /// <summary>
        /// Deletes the specified ICoreObject from the data store directly.
        /// </summary>
        /// <param name="id">The identifier of the object to be deleted.</param>
        /// <returns>The Server Result.</returns>
        ServerResult DeleteObject(ObjectIdentifier objectIdToDelete);

        /// <summary>
        /// Deletes the specified IDataServiceObjects from the data store directly.
        /// </summary>
        /// <param name="ids">The list of ids to be deleted.</param>
        /// <returns>The Server Result.</returns>
        Dictionary<ObjectIdentifier, ServerResult> DeleteObjects(ObjectIdentifier[] objectIdsToDelete);

        /// <summary>
        /// Describes the general rule for updating objects in the data layer.  The integers (in the object[]) to indicates which property to update.
        /// and may also have a different type (int).  In order to preserve object integrity and prevent opds generation, the semantics needs to be the following:
        ///  propertyNames==null; propertyValues==null --> Just load the container.  This tells the engine to reload the container
        ///                                                    but to take no other action.  This is useful for clients that are 'dirty' waiting for AggregateCollection updates.
        ///  propertyNames!=null; propertyValues=null  --> Use the column names for the update.  Values are supplied in the update SQL statement.
        ///  propertyNames!=null; propertyValues!=null --> Make note that the IDs can be either strings of column names, or actual int accessor parameters.  column names supply their own
        ///                                                value parameters to the update statement, while int accessors require separate value parameters.
        ///  propertyNames==null; propertyValues!=null --> result in ArgumentNullException
        /// </summary>
        /// <param name="objectIdToUpdate">The ID of the object to be updated.</param>
        /// <param name="propertyNames">The names of properties to be updated.</param>
        /// <param name="propertyValues">The values of the properties to be updated.</param>
        /// <param name="loadContainer">True is the Object is to be loaded with it's AggregateCollection false otherwise</param>
        /// <returns>the Server Result.</returns>
        ServerResult UpdateObject(ObjectIdentifier objectIdToUpdate, string[] propertyNames, object[] propertyValues, bool loadContainer);

        /// <summary>
        /// Updates multiple objects in the data store directly.
        /// </summary>
        /// <param name="objectIdsToUpdate">The list of objects to be updated.</param>
        /// <param name="propertyNames">The names of properties to be updated.</param>
        /// <param name="propertyValues">The values of the properties to be updated.</param>
        /// <param name="loadContainer">True is the Object is to be loaded with it's AggregateCollection false otherwise</param>
        /// <returns>The Server Result.</returns>
        Dictionary<ObjectIdentifier, ServerResult> UpdateObjects(ObjectIdentifier[] objectIdsToUpdate, string[] propertyNames, object[] propertyValues, bool loadContainer);

        /// <summary>
        /// Loads the child objects aggregated under the given parent.
        /// </summary>
        List<CoreDSO> LoadContainer(ICoreObject parent);

        IEnumerable<CoreDSO> GetSchemaCollection(string className, string typeName, string cultureName);
        ICoreObject CreateCoreUDFObject(string typeName);
    }
    #endregion

    #region IDataServiceCollection Interface
    [GuidAttribute("C1FCB391-0BCD-444d-A46F-49872C397467")]
    public interface IDataServiceCollection : ICollection<DataServiceObject>, IList<DataServiceObject>, IDisposable
    {
        event EventHandler PagingComplete;
        event EventHandler PageProgress;

        event EventHandler CollectionModified;

        Type ItemType { get; }
        ObjectState State { get; }

        String Sort { get; set; }
        System.Data.DataTable DataTable { get; }
        System.Data.DataView DataView { get; }
        Boolean LiveData { get; set; }

        bool LoadContainerOnEnumeration { get; set; }

        string WhereClause { get; }

        object[] Arguments { get; }

        /// <summary>
        /// Holds the count across all pages, whereas Count only covers the rows loaded so far.
        /// </summary>
        int FullCollectionCount { get; set; }

        int CurrentRowIndex { get; set; }

        bool CompleteCollection { get; }

        int TotalPages { get; }

        int PageSize { get; }

        int TotalRowsInAllPages { get; }

        /// <summary>
        /// Write-only, so the collection can be pointed at a connection for later paging without
        /// exposing the connection.
        /// </summary>
        LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection ClientServerConnection {set; }

        int IndexOf(ObjectKey ok);

        DataServiceObject[] ToArray();
    }
    #endregion

    #region IComplexDataServiceCollection Interface
    /// <summary>
    /// Holds one collection per table from a multi-table search; PagingGuid identifies the paging
    /// session on the server.
    /// </summary>
    [GuidAttribute("0D93E86B-47E9-489e-A9E3-AEB96F38881B")]
    public interface IComplexDataServiceCollection : IList<IDataServiceCollection>, IDisposable
    {
        System.Data.DataSet GetDataSet(bool applyDataRelations);

        IDataServiceCollection GetCollection(Type type);

        int TotalPages
        {
            get;
        }
        int PageSize
        {
            get;
        }

        int TotalRowsInAllPages
        {
            get;
        }

        string PagingGuid
        {
            get;
        }
    }
    #endregion

    #region ICustomSyncApplyingChanges Interface
    public interface ICustomSyncApplyingChanges
    {
        /// <summary>
        /// The downloading flag tells the handler the sync direction, so one hook can serve both
        /// upload and download.
        /// </summary>
        void ApplyingChanges(Microsoft.Synchronization.Data.DbApplyingChangesEventArgs e, bool downloading);
    }
    #endregion

    #region IDataConverter Interface
    internal interface IDataConverter
    {
        /// <summary>
        /// Converts values the store cannot hold directly into a supported type, and converts them
        /// back to the requested type when read.
        /// </summary>
        object ConvertToSupportedType(object valueToConvert);
        object ConvertFromUnsupportedType(object value, Type typeToConvertTo);
    }
    #endregion

    #region IDataManipulator Interface
    public interface IDataManipulator
    {
        ObservableDSOCollection ManipulateCollection(ObservableDSOCollection collection, object[] args);
    }
    #endregion
    #endregion

    #region Enums
    public enum CommunicationStateEnum
    {
        [EnumMember()]
        Unknown,
        [EnumMember()]
        Offline,
        [EnumMember()]
        Online
    }

    /// <summary>
    /// A flags enum: combine values with bitwise OR; All sets every bit of the low byte, so it also
    /// covers flags added later.
    /// </summary>
    public enum ChildCollectionAccess
    {
        Unknown = 0,
        Searchable = 0x1,
        Reportable = 0x2,
        Exportable = 0x4,
        Importable = 0x8,
        All = 0xFF,
        // Names 088's child collections give their access: a read-only one is searched,
        // reported and exported but not imported into; the others keep the default, All.
        Read = Searchable | Reportable | Exportable,
    }

    /// <summary>
    /// The names are used as message item tags, so renaming or reordering breaks the link to logged
    /// data that uses the numbers.
    /// </summary>
    public enum AuditLogMessageItems
    {
        ObjectGUID,
        EditOperation,
        ServerName,
        ServerUTC,
        ServerLocaleOffset,
        FormatterID,
        OperatorName,
        OperatorIdentity,
        XmlMessage,
        IncidentGUID,
        EditMethod,
        PrimaryObjectType,
        PrimaryObjectIdentity,
        PrimaryObjectName,
        SecondaryObjectType,
        SecondaryObjectIdentity,
        SecondaryObjectName,
        TransactionSequence,
        PartitionID,
        PrimaryPartitionID,
        SecondaryPartitionID,
        PrimaryPartitionName,
        SecondaryPartitionName,
        ServerGuid,
        MessageType,
        ItemNumber,
    }

    /// <summary>
    /// Undefined and Unprovisioned share 0, so they cannot be told apart and ToString on 0 may
    /// return either name.
    /// </summary>
    public enum AppServerProvisioningStatus
    {
        Undefined = 0,
        Unprovisioned = 0,
        WarningsOccurred = 1,
        ErrorsOccurred = 2,
        Provisioned = 3,
    }


    /// <summary>
    /// Says which side of a master and satellite sync failed to apply a change.
    /// </summary>
    public enum ApplyChangeFailedLocation
    {
        Master,
        Satellite,
    }
    #endregion

    #region ENUMs
    /// <summary>
    /// MP:Defines what the monitor state of a monitoring point is:
    ///                   Activated - Site allowed access,
    ///                   Deactivated - Site denied access,
    ///                   Disabled.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public enum BiDirectionalMonitoringPointMonitorState
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Activated,
        [EnumMember]
        Deactivated,
        [EnumMember]
        Disabled,
    }


    /// <summary>
    /// Defines Device Monitor state conditions for communication:
    ///                    Online - Device is online.
    ///                    CommFail - Device is in communication failure.
    ///                    Disabled.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public enum BiDirectionalDeviceMonitorState
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Online,
        [EnumMember]
        CommFail,
        [EnumMember]
        Disabled,
    }


    /// <summary>
    /// Defines Device ability to communicate:
    ///                   Online - Device can communicate.
    ///                   Offline - Device is in communication failure.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public enum BiDirectionalOnlineStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Online,
        [EnumMember]
        Offline,
    }


    /// <summary>
    /// Defines Activation Status of devices:
    ///                     Activated - Device is Activated.
    ///                     Deactivated - Device is Deactivated.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public enum ActivationStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Activated,
        [EnumMember]
        Deactivated,
    }


    /// <summary>
    /// Indicates the type of error that occurred during the processing of the UpdateBatches.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public enum DataServiceLayerExceptionCode
    {
        /// <summary>
        /// Values are serialized by name through the DataContract, so renaming a member breaks
        /// peers that still use the old name.
        /// </summary>
        [EnumMember()]
        DataServiceLayerError,
        /// <summary>
        /// Value outside of Protocol.maxValue and Protocol.minValue
        /// </summary>
        [EnumMember()]
        NumericRangeError,
        /// <summary>
        /// Contains index that is able to break semantics -- such as bank control inside a partition.
        /// </summary>
        [EnumMember()]
        SemanticsValidationError,
        /// <summary>
        /// Contains index that can support a unique/non-unique range of values between start and end.
        /// </summary>
        [EnumMember()]
        DuplicateFieldError,

        /// <summary>
        /// Comcontains index that prevents duplicate records being created
        /// </summary>
        [EnumMember()]
        DuplicateRecords,

        /// <summary>
        /// Used for validation failures that fit none of the specific codes above.
        /// </summary>
        [EnumMember()]
        GeneralValidationError,

        // Members used by callers across the parts.
        [EnumMember()] AdditionalInformationRequired,
        [EnumMember()] BusinessModel,
        [EnumMember()] BussinessProxy,
        [EnumMember()] CF_VALIDATION_ERROR,
        [EnumMember()] ClientErrors,
        [EnumMember()] CollectionDependentException,
        [EnumMember()] ConstraintViolationOnDelete,
        [EnumMember()] ContainerError,
        [EnumMember()] CouldNotPerformValidation,
        [EnumMember()] CreateObjectViolatingRuleCheck,
        [EnumMember()] CustomException,
        [EnumMember()] CustomValidation,
        [EnumMember()] DALValidationError,
        [EnumMember()] DATA_VALIDATION_CODE,
        [EnumMember()] DSEValidationError,
        [EnumMember()] DSIException_ObjectValidationFailed,
        [EnumMember()] DaqUnitIPAddressCannotBeEmpty,
        [EnumMember()] DataConstraintFailure,
        [EnumMember()] DataContainsInvalidParameters,
        [EnumMember()] DataFormatErrorError,
        [EnumMember()] DataIntegrityCheckFailed,
        [EnumMember()] DataServiceNullValueException,
        [EnumMember()] DataValidationError,
        [EnumMember()] DeleteNotAllowed,
        [EnumMember()] DisposedObject,
        [EnumMember()] DuplicateKey,
        [EnumMember()] DuplicateNameDetected,
        [EnumMember()] DuplicateObject,
        [EnumMember()] DuplicateRelationship,
        [EnumMember()] EmptyName,
        [EnumMember()] Error,
        [EnumMember()] EventMessageSpecified,
        [EnumMember()] ExceptionConstraintViolation,
        [EnumMember()] FailedLogic,
        [EnumMember()] FailedSaveValidationRules,
        [EnumMember()] FailedToValidate,
        [EnumMember()] FailedValue,
        [EnumMember()] FailureValidatingObjectMember,
        [EnumMember()] FatalError,
        [EnumMember()] FieldMissingOrDataError,
        [EnumMember()] FieldProhibited,
        [EnumMember()] FieldValidationError,
        [EnumMember()] FieldValueInvalid,
        [EnumMember()] FieldValueOutsideRange,
        [EnumMember()] ForeignKeyNotFound,
        [EnumMember()] ForeignKeyViolation,
        [EnumMember()] GENERIC_EXCEPTION,
        [EnumMember()] GeneralDataAccessError,
        [EnumMember()] GeneralException,
        [EnumMember()] HardConstraintViolated,
        [EnumMember()] INVALID_INPUT,
        [EnumMember()] IncorrectDataType,
        [EnumMember()] InternalError,
        [EnumMember()] InternalValidationFailure,
        [EnumMember()] Invalid,
        [EnumMember()] InvalidActionParameters,
        [EnumMember()] InvalidArgument,
        [EnumMember()] InvalidConfigurationData,
        [EnumMember()] InvalidData,
        [EnumMember()] InvalidDataEntered,
        [EnumMember()] InvalidDataForProperty,
        [EnumMember()] InvalidDataInObject,
        [EnumMember()] InvalidDataInput,
        [EnumMember()] InvalidInput,
        [EnumMember()] InvalidObject,
        [EnumMember()] InvalidObjectOperation,
        [EnumMember()] InvalidOperation,
        [EnumMember()] InvalidParameter,
        [EnumMember()] InvalidParameters,
        [EnumMember()] InvalidPersistentObjectPropertyValue,
        [EnumMember()] InvalidProperty,
        [EnumMember()] InvalidPropertyValue,
        [EnumMember()] InvalidPropertyValueOrCombinationWarning,
        [EnumMember()] InvalidRelationship,
        [EnumMember()] InvalidSystemConfiguration,
        [EnumMember()] InvalidUserAction,
        [EnumMember()] InvalidValue,
        [EnumMember()] MandatoryFieldMissing,
        [EnumMember()] MissingDataForRequiredField,
        [EnumMember()] MissingField,
        [EnumMember()] MissingRequiredFields,
        [EnumMember()] NoAccess,
        [EnumMember()] NotEmpty,
        [EnumMember()] NotInitialised,
        [EnumMember()] NotValidProperty,
        [EnumMember()] NullAggregate,
        [EnumMember()] NullAggregateReference,
        [EnumMember()] NullDisplayName,
        [EnumMember()] OBJECT_VALIDATION_CODE,
        [EnumMember()] ObjectAccessFailed,
        [EnumMember()] ObjectInvariantException,
        [EnumMember()] ObjectNotFound,
        [EnumMember()] ObjectNumberOutOfRange,
        [EnumMember()] ObjectReferenceViolation,
        [EnumMember()] ObjectValidationError,
        [EnumMember()] OperationCanceled,
        [EnumMember()] OperationCausesInconsistencyInDatabase,
        [EnumMember()] OperationFailed,
        [EnumMember()] OperationFailedCorrect,
        [EnumMember()] OperationNotAllowed,
        [EnumMember()] OperationNotAllowedWithParameters,
        [EnumMember()] OperationNotPermittedAtThisTime,
        [EnumMember()] OtherConstraintViolation,
        [EnumMember()] OtherDBObjectsDependedOn,
        [EnumMember()] ParameterInvalid,
        [EnumMember()] ParameterOutOfRange,
        [EnumMember()] ParameterValueInvalid,
        [EnumMember()] ParentNotFound,
        [EnumMember()] PermissionDenied,
        [EnumMember()] PersistFailed,
        [EnumMember()] PreconditionFailed,
        [EnumMember()] PrimaryKeyViolation,
        [EnumMember()] PropertyInvalidArgument,
        [EnumMember()] PropertyValidation,
        [EnumMember()] ReasonIsInvalidValue,
        [EnumMember()] ReferenceIsNull,
        [EnumMember()] RelatedObjectMissing,
        [EnumMember()] RuleViolation,
        [EnumMember()] RuleViolationException,
        [EnumMember()] RuntimeError,
        [EnumMember()] ShortMessage,
        [EnumMember()] SpecificationServerValidationFailed,
        [EnumMember()] StringCanNotBeLessThanOneCharacter,
        [EnumMember()] SystemOperationFailed,
        [EnumMember()] TORLEVOObjectSecurityException,
        [EnumMember()] TurnAroundDocSpecificDocError,
        [EnumMember()] UdfValidationError,
        [EnumMember()] UnknownError,
        [EnumMember()] UserGeneratedException,
        [EnumMember()] UserInputValidationError,
        [EnumMember()] ValidatationRuleFailed,
        [EnumMember()] Validate,
        [EnumMember()] ValidateErrorExceptionCode,
        [EnumMember()] Validation,
        [EnumMember()] ValidationError,
        [EnumMember()] ValidationException,
        [EnumMember()] ValidationFailed,
        [EnumMember()] ValidationFailure,
        [EnumMember()] ValidationMandatoryPropertyIsNull,
        [EnumMember()] ValidationObjectsAreNull,
        [EnumMember()] ValidationOperationNotPermitted,
        [EnumMember()] ValidationProcessFailed,
        [EnumMember()] ValueNotValid,
        [EnumMember()] ValueOutOfRange,
    }

    /// <summary>
    /// Gets the type of additional error information that is contained in the UpdateBatchServerException.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public enum DataServiceExceptionExtensionCodes
    {
        /// <summary> None </summary>
        [EnumMember()] None = 0,
        /// <summary> First value of legal ORC client variable arguments. </summary>
        [EnumMember()] MinVarArgValue = 1,
        /// <summary> Last value of legal ORC client variable arguments. </summary>
        [EnumMember()] MaxVarArgValue = 20,

        /// <summary> The object involved in the error. </summary>
        [EnumMember()] Object = 21,
        /// <summary> The value currently set on the object. </summary>
        [EnumMember()] NewValue = 22,
        /// <summary> The legal minimum value. </summary>
        [EnumMember()] MinValue = 23,
        /// <summary> The legal maximum value. </summary>
        [EnumMember()] MaxValue = 24,
        /// <summary> The identifier for the resource. </summary>
        [EnumMember()] ResourceID = 25,
        /// <summary> The namespace for the resource. </summary>
        [EnumMember()] ResourceNameSpace = 26,

        /// <summary> The index in the object.</summary>
        [EnumMember()] Index = 27,

        // Members used by callers across the parts.
        [EnumMember()] ActualValue = 28,
        [EnumMember()] Envelope = 29,
        [EnumMember()] ExceptionIndex1 = 30,
        [EnumMember()] ExceptionIndex2 = 31,
        [EnumMember()] MaximumValue = 32,
        [EnumMember()] MinimumValue = 33,
        [EnumMember()] ObjectKey = 34,
        [EnumMember()] ObjectKeyParameter = 35,
        [EnumMember()] PersistViolatesSystemLimits = 36,
        [EnumMember()] ScheduleIDOnly = 37,
        [EnumMember()] ScheduleItemInvalidDayOfMonth = 38,
        [EnumMember()] ScheduleItemInvalidDayOfMonthMax = 39,
        [EnumMember()] ScheduleItemInvalidDayOfMonthMin = 40,
        [EnumMember()] SettingValue = 41,
        [EnumMember()] StringParameter = 42,
    }

    /// <summary>
    /// Relative ranges are resolved when a query runs; Custom and Since need dates passed in by the
    /// caller.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public enum DateLiteralEnum
    {
        [EnumMember]
        Today,
        [EnumMember]
        Yesterday,
        [EnumMember]
        ThisWeek,
        [EnumMember]
        ThisMonth,
        [EnumMember]
        ThisYear,
        [EnumMember]
        LastWeekend,
        [EnumMember]
        LastWeek,
        [EnumMember]
        LastMonth,
        [EnumMember]
        LastYear,
        [EnumMember]
        Custom,
        [EnumMember]
        Since,
        // the server's range from yesterday's start to today's: its own value, as a query names
        // each literal by its enum name
        [EnumMember]
        LastDay
    }
    #endregion
}
