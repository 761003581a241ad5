/*
 * Keeps process-wide static caches for operator security checks: privileges keyed by ObjectID,
 * each with its permission specifiers and privilege-partition pairs added to its Container;
 * schedules keyed by ObjectID; and a map from persistent object type names to component class
 * names. WireStaticCache runs once. On a server-type connection it registers notification
 * callbacks and then calls FillStaticCache, which loads the tables either in full or only for the
 * IDs named by a list of operator-privilege pairs. The created and changed callbacks then keep the
 * cached objects in step, always under _staticCacheTableSynchronizer, the same lock
 * CheckTypeToComponents uses. Defining TRACE keeps the System.Diagnostics.Trace calls compiled in
 * this file even when the build does not define that symbol.
 */
#define TRACE

using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Common.Objects
{
    // Each ChildCollection attribute names a child type, joins this object's ObjectID to the
    // child's OperatorID, and sets an order of 1 to 4; the two LookUpID attributes pair a key
    // property with an ID property, resolved through ObjectID and Name.
    [ChildCollection("LanneDex.CrossFire.Common.Objects.OperatorAssignedPrivilegeView", "ObjectID", "OperatorID", ChildCollectionAccess.Read, 152, ChildOrder = 1)]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.OperatorApplicationLayoutPair", "ObjectID", "OperatorID", 153, ChildOrder = 2)]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.OperatorPrivilegePair", "ObjectID", "OperatorID", ChildCollectionAccess.All, 154, ChildOrder = 3)]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.OperatorRolePairView", "ObjectID", "OperatorID", ChildCollectionAccess.All, 155, ChildOrder = 4)]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(Operator), "ActiveTemplateObjectKey", "ActiveTemplateID", "ObjectID", "Name")]
    [ObjectKeyTagProperties("ActiveTemplateID", "ActiveTemplate")]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.StationServer)]
    [Operator.OperatorPrivilegeImportHelper("PrivilegesAll", true)]
    [Operator.OperatorPrivilegeImportHelper("PrivilegesChanged", false)]
    [Operator.OperatorDisabledImportHelper()]
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.StationServer)]
    [System.Runtime.InteropServices.GuidAttribute("d808e0b6-9329-4fe6-91cb-d19cc6a5e77c")]
    [PersistentClassAttribute("Operator", false)]
    [ClassDescription(typeof(Operator), "OperatorDescription")]
    [UserSelectable(UserSelectableParams.BasicObject, CrossAudit = true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [ForceUpcastFromBaseType(BaseTypeToUpcast = "TORLEVO.Enterprise.Common.Services.CoreOperator")]
    [System.CLSCompliant(false)]
    public partial class Operator : CoreOperator, IOperator, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
    {
        /// <summary>
        /// Names of the operator's properties, as property and tag keys.
        /// </summary>
        public new class FieldNames : DataServiceObject.FieldNames
        {
            /// <summary>
            /// The protected constructor allows no instances outside derived classes, so the class
            /// serves only as a holder for the name constants.
            /// </summary>
            protected FieldNames()
            {
            }

            /// <summary>
            /// These values match the property names exactly, because they are used as property and
            /// tag keys.
            /// </summary>
            public const string Name = "Name";
            public const string Description = "Description";
            public const string ActiveTemplateID = "ActiveTemplateID";
        }

        private const int SYSTEM_ALWAYS_SCHEDULE_ID = 2;
        private const int ACCESS_TO_SYSTEM_ALL_OBJECTS_ID = 1;
        private const int ACCESS_TO_COMMON_GLOBAL_OBJECTS_ID = 101;
        private const int ACCESS_TO_COMMON_OBJECTS_ID = 100;
        
        private const int DUMMY_OBJECT_KEY = -4999;
        
        // Per-instance cache fields: each Operator object has its own copies, unlike the static
        // tables that the methods below fill and update.
        private IList<ObjectKey> _activePrivilegeKeys; 
        private IList<int> _activePrivilegeGroupIDs; 
        private IList<ObjectKey> _activeScheduleKeys; 
        private IList<ObjectKey> _operatorPrivPairKeys;
        protected IList<IOperatorPrivilegePair> _operatorPrivPairObjects;

        private IDictionary<ObjectKey, Hashtable> _dictListClassPermissionSpecifiers;

        private IDictionary<ObjectKey, Hashtable> _dictListExceptionPermissionSpecifiers;

        private IDictionary<ObjectKey, Hashtable> _dictListExceptionExistence;

        private IDictionary<ObjectKey, Hashtable> _dictListPermSpecExGuids;

        private IDictionary<ObjectKey, IDictionary> _dictExceptionGroupsByPriv;

        private IDictionary<string, bool> _dictTypeExceptionsExistence;

        private IDictionary<int, List<CachedGroupMember>> _dictGroupMembersByGroupID;

        private IDictionary<string, int> _dictGroupMemberToGroupID;
        
        private bool _bCacheEventsHaveBeenWired = false;

        // The class is a DataContract, so only members marked DataMember, such as this partition
        // value, are serialized; the cache fields around it are not carried over.
        [System.Runtime.Serialization.DataMember]
        private int _activePartition;

        private const int ALL_PRIVILEGE_ID = 1;
        private const int ALWAYS_ID = 2;
        private const int OVERRIDE_PRIORITY = 201;
        private const int DEFAULT_PRIORITY_LEVEL = 75;
        private const int FullPrivilegePartitionGlobalID = 103;

        // Instance-level lock object, separate from the static _staticCacheTableSynchronizer used
        // throughout this file.
        private object _lockOperatorCache = new object();
        private DataServiceCollection _dscOperatorPartitionCache;
        private bool _operatorAppServerSystemAll;
        private IDictionary<int, ApplicationServer> _dictAppServerCache;

        // Returns the ApplicationLayout collection that the last FillStaticCache call stored. The
        // argument plays no part in the result.
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Client)]
        static public IDataServiceCollection GetStaticListDefaultApplicationLayouts(int ix)
        {
            return _staticDefaultAppLayouts;
        }

        // Adds type-to-component mappings by position: typeNames[n] maps to componentNames[n].
        // Null or empty type names are skipped, and existing keys are never overwritten. For
        // example, typeNames {"A", "", "B"} with componentNames {"X", "Y", "Z"} adds A→X and B→Z,
        // provided neither key is already present.
        public static void CheckTypeToComponents(string[] typeNames, string[] componentNames)
        {
            // A null typeNames throws here, before the try block, so that exception reaches the
            // caller. A componentNames array shorter than typeNames throws inside the loop; that
            // exception is traced, and any mappings added before it stay in place.
            int componentCount = typeNames.Length;
            
            try
            {
                // The same lock guards the static tables in FillStaticCache and in the
                // notification handlers, so a mapping is never added while another thread is
                // changing the table.
                lock (_staticCacheTableSynchronizer)
                {
                    for (int n = 0; n < componentCount; n++)
                        if (!string.IsNullOrEmpty(typeNames[n])
                            && !_staticHashComponentTypesFromDSOTypes.ContainsKey(typeNames[n]))
                        {
                            if (_trace.TraceWarning)
                            {
                                Trace.WriteLine(string.Format("Operator: adding component mapping: {0} -> {1}",
                                    typeNames[n], componentNames[n]));
                            }

                            _staticHashComponentTypesFromDSOTypes.Add(typeNames[n], componentNames[n]);
                        }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        // Any value in _bForceLocalServerProcess, true or false, forces Server. The connection's
        // own client type is read only when the nullable has no value.
        private static ClientType GetClientConnectionType
        {
            get { return _bForceLocalServerProcess.HasValue 
                            ? ClientType.Server 
                            : ClientServerConnection.Instance.ClientInfo.ClientType; }
        }

        //  ---------------------------------------------------------------- STATIC CACHE STUFF
        private static void WireStaticCache()
        {
            // The flag is set after either branch, so on a non-server connection the callbacks are
            // never registered and the cache is not filled from here.
            if (!_staticBWireStaticCacheDone)
            {
                if (GetClientConnectionType == ClientType.Server)
                {
                    // Created notifications cover all four cached types. Changed notifications for
                    // TimeSpec and PermissionSpecifier go to OnStaticObjectChangedActual, while
                    // Privilege changes go to a separate handler. Deleted and deleting
                    // notifications have their own handlers.
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(Privilege).FullName, typeof(TimeSpec).FullName, typeof(PermissionSpecifier).FullName, typeof(PrivilegePartitionPair).FullName }, OnStaticObjectCreated, NotificationReturn.SentToClient);
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(TimeSpec).FullName, typeof(PermissionSpecifier).FullName }, OnStaticObjectChangedActual, NotificationReturn.SentToClient);
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(Privilege).FullName }, OnStaticObjectChanged);
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(PrivilegePartitionPair).FullName, typeof(PermissionSpecifier).FullName, typeof(TimeSpec).FullName, typeof(Privilege).FullName }, OnStaticObjectDeleted);
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletingEventArgs), new string[] { typeof(Operator).FullName, typeof(Privilege).FullName }, OnStaticObjectDeleting);
                    
                    // Passing null makes FillStaticCache load every privilege and schedule,
                    // because the connection type here is Server.
                    FillStaticCache( null );
                }
                _staticBWireStaticCacheDone = true;
            }
        }
        
        // Fills three tables: the default application layouts on every call, and the privilege and
        // schedule tables only while each is still null. With a Server connection and a null list
        // it loads whole tables; otherwise it loads only the privilege and schedule IDs found in
        // operatorPrivPairObjects.
        private static void FillStaticCache(IList<IOperatorPrivilegePair> operatorPrivPairObjects)
        {
            // Built only on the first call; later calls reuse the same list of names.
            if (_staticBadActorNames == null)
            {
                _staticBadActorNames = new List<string>();
                _staticBadActorNames.Add("ImportResultClientComponent");
                _staticBadActorNames.Add("ExportResultClientComponent");
                _staticBadActorNames.Add("ActivityViewerClientComponent");
                _staticBadActorNames.Add("EventViewerClientComponent");
                _staticBadActorNames.Add("ExplorerBarClientComponent");
                _staticBadActorNames.Add("ObjectViewerClientComponent");
                _staticBadActorNames.Add("SwipeShowClientComponent");
                _staticBadActorNames.Add("ReportResultComponent");
                _staticBadActorNames.Add("SystemVariablesObjectClientComponent");
                _staticBadActorNames.Add("ImportFieldConverterClientComponent");
                _staticBadActorNames.Add("ImportObjectConverterClientComponent");
                _staticBadActorNames.Add("ImportXsltConverterClientComponent");
                _staticBadActorNames.Add("PersonnelImportConverterClientComponent");
                _staticBadActorNames.Add("LanneDex.CrossFire.Common.Objects.ActivityViewer");
                _staticBadActorNames.Add("LanneDex.CrossFire.Common.Objects.EventViewer");
                _staticBadActorNames.Add("LanneDex.CrossFire.Common.Objects.Viewers");
                _staticBadActorNames.Add("LanneDex.NextGen.Common.SecurityObjects.ExplorerBarViewer");
                _staticBadActorNames.Add("LanneDex.NextGen.Common.SecurityObjects.SwipeAndShow");

                // also ignore the access control hw nodes
                _staticBadActorNames.Add("InputClientComponent");
                _staticBadActorNames.Add("DoorClientComponent");
                _staticBadActorNames.Add("AreaClientComponent");
                _staticBadActorNames.Add("ReaderClientComponent");
                _staticBadActorNames.Add("ControllerClientComponent");
                _staticBadActorNames.Add("CC8xReaderClientComponent");
            }

            // Queried again on each call, so a repeated FillStaticCache replaces the layout
            // collection, while the privilege and schedule tables stay as first loaded.
            _staticDefaultAppLayouts = (DataUtilities.Downcast<IDataServiceCollection>(
                ClientServerConnection.Instance.FindCollection(typeof(ApplicationLayout),
                    "Protected=?", true)));

            // The privilege load runs only while nothing is cached. Mappings added earlier
            // through CheckTypeToComponents do not skip it.
            if (_staticDictPrivilegeObjectsByID == null)
            {
                IDataServiceCollection privCol = null;
                // This choice between a full load and a targeted load is repeated for schedules
                // below.
                if (GetClientConnectionType == ClientType.Server && operatorPrivPairObjects == null)
                {
                    privCol = (ClientServerConnection.Instance.FindCollection(typeof(Privilege), null, null) as IDataServiceCollection);
                }
                else
                {
                    // Collects the PrivilegeID of each pair for an IN query. For example, pairs
                    // with PrivilegeID 5, 7 and 5 yield the IN list {5, 7, 5}, and only privileges
                    // 5 and 7 are fetched.
                    object[] privIDs = new object[operatorPrivPairObjects.Count];
                    for (int n = 0; n < operatorPrivPairObjects.Count; n++)
                {
                    privIDs[n] = operatorPrivPairObjects[n].PrivilegeID;
                }
                CollectionCriteria crit = new CollectionCriteria( typeof(Privilege).FullName, null );
                    crit.InStatementInfo = new InStatementInfo(typeof(Privilege).FullName, "ObjectID", privIDs );
                    privCol = ClientServerConnection.Instance.FindCollection( crit ) as IDataServiceCollection; // pulling based on id as per privileg group and not from DB fully
                }

                // If the query returns no collection, the dictionary stays null and the next call
                // tries the load again.
                if (privCol != null)
                {
                    lock (_staticCacheTableSynchronizer)
                    {
                        // Dictionary.Add throws if the collection yields the same ObjectID twice,
                        // and nothing in this method catches that.
                        _staticDictPrivilegeObjectsByID = new Dictionary<int, IPrivilege>(privCol.Count);
                        // Containers are not loaded during enumeration; the specifier and
                        // partition-pair queries below supply what is placed in them.
                        privCol.LoadContainerOnEnumeration = false;

                        // These IDs drive both child queries, so specifiers and partition pairs
                        // are fetched for exactly the privileges just cached.
                        object[] allPrivIDs = new object[privCol.Count];
                        int n3 = 0;
                        foreach (IPrivilege priv in privCol)
                        {
                            _staticDictPrivilegeObjectsByID.Add(priv.ObjectID, priv);
                            allPrivIDs[n3++] = priv.ObjectID;
                        }

                        // The cached privilege objects stay referenced by the dictionary after
                        // their source collection is disposed.
                        privCol.Dispose();

                        CollectionCriteria crit1 = new CollectionCriteria( typeof( PermissionSpecifier ).FullName, null );
                        crit1.InStatementInfo = new InStatementInfo( typeof( PermissionSpecifier ).FullName, "ParentPrivilegeObjectID", allPrivIDs );
                        IDataServiceCollection permSpecCol = ClientServerConnection.Instance.FindCollection( crit1 ) as IDataServiceCollection;

                        if ( permSpecCol != null )
                        {
                            foreach (PermissionSpecifier pSpec in permSpecCol)
                            {
                                // Null entries are traced and skipped, so a single bad row does
                                // not stop the rest of the specifiers from attaching.
                                if (pSpec == null)
                                {
                                    Trace.WriteLineIf(_trace.TraceError, "Static permissionspecifierCollection contains null objects.");
                                    continue;
                                }

                                // A specifier whose parent privilege was not loaded is left out of
                                // every container.
                                if (_staticDictPrivilegeObjectsByID.ContainsKey(pSpec.ParentPrivilegeObjectID))
                                    _staticDictPrivilegeObjectsByID[pSpec.ParentPrivilegeObjectID].Container.Add( pSpec );

                                // The first mapping for a type wins, so mappings added earlier
                                // through CheckTypeToComponents take priority over the class names
                                // found here.
                                if (!_staticHashComponentTypesFromDSOTypes.ContainsKey(pSpec.PersistentObjectType))
                                    _staticHashComponentTypesFromDSOTypes[pSpec.PersistentObjectType] = pSpec.FullyQualifiedClassName;
                            }

                            permSpecCol.Dispose();
                        }

                        // Partition pairs are attached the same way, to the Container of their
                        // privilege when that privilege is cached.
                        CollectionCriteria crit2 = new CollectionCriteria(typeof(PrivilegePartitionPair).FullName, null);
                        crit2.InStatementInfo = new InStatementInfo(typeof(PrivilegePartitionPair).FullName, "PrivilegeID", allPrivIDs);
                        IDataServiceCollection privPartPairCol = ClientServerConnection.Instance.FindCollection(crit2) as IDataServiceCollection;

                        if (privPartPairCol != null)
                        {
                            foreach (PrivilegePartitionPair ppp in privPartPairCol)
                            {
                                if (ppp == null)
                                {
                                    Trace.WriteLineIf(_trace.TraceError, "Static privPair contains null objects.");
                                    continue;
                                }

                                if (_staticDictPrivilegeObjectsByID.ContainsKey(ppp.PrivilegeID))
                                    _staticDictPrivilegeObjectsByID[ppp.PrivilegeID].Container.Add(ppp);
                            }

                            privPartPairCol.Dispose();
                        }
                    }
                }
            }

            // The schedule table has its own null check, so it can load even after the privilege
            // table is already present.
            if (_staticDictScheduleObjectsByID == null)
            {
                lock (_staticCacheTableSynchronizer)
                {
                    // The dictionary exists before the query runs, so if the query returns no
                    // collection the table stays empty rather than null and later calls do not
                    // retry.
                    _staticDictScheduleObjectsByID = new Dictionary<int, ITimeSpec>();
                    IDataServiceCollection timeSchedCol = null;

                    if (GetClientConnectionType == ClientType.Server && operatorPrivPairObjects == null)
                    {
                        timeSchedCol = ClientServerConnection.Instance.FindCollection(typeof(TimeSpec), null, null) as IDataServiceCollection;
                    }
                    else
                    { 
                        // Builds the IN list from each pair's ScheduleID, in the same way as the
                        // privilege IDs above.
                        object[] schedIDs = new object[operatorPrivPairObjects.Count];
                        for (int n = 0; n < operatorPrivPairObjects.Count; n++)
                        {
                            schedIDs[n] = operatorPrivPairObjects[n].ScheduleID;
                        }
                        CollectionCriteria crit = new CollectionCriteria( typeof( TimeSpec ).FullName, null );
                        crit.InStatementInfo = new InStatementInfo( typeof( TimeSpec ).FullName, "ObjectID", schedIDs );
                        timeSchedCol = ClientServerConnection.Instance.FindCollection( crit ) as IDataServiceCollection;
                    }

                    if (timeSchedCol != null)
                    {
                        timeSchedCol.LoadContainerOnEnumeration = false;

                        foreach (ITimeSpec s in timeSchedCol)
                        {
                            // As with privileges, a duplicate ObjectID makes Add throw.
                            _staticDictScheduleObjectsByID.Add(s.ObjectID, s);
                        }
                        timeSchedCol.Dispose();
                    }
                }
            }
        }

        private bool _bHoldsAllPrivilege = false;

        private IList<int> _listMustHaveSchedules;
        private IList<int> _listMustHaveAppLayouts;
        private IList<ObjectKey> _listMustHaveObjects;

        private IList<int> _listSystemVariablePartitions;

        // Dispatches on the exact runtime type through GetType(), so subclasses of the four types
        // are ignored. An outer catch traces any exception the inner blocks do not handle, so the
        // notification never fails.
        static private void OnStaticObjectCreated( object sender, System.EventArgs e )
        {
            try
            {
                IDataServiceObject theNewObject = sender as IDataServiceObject;
                
                if (theNewObject == null)
                {
                    return;
                }

                if (theNewObject.GetType() == typeof(PermissionSpecifier))
                {
                    IPermissionSpecifier pSpec = theNewObject as IPermissionSpecifier;
                    if (pSpec != null)
                    {
                        ObjectKey privObjKey = new ObjectKey( typeof(Privilege), pSpec.ParentPrivilegeObjectID );

                        try
                        {
                            lock (_staticCacheTableSynchronizer)
                            {
                                // If the privilege table has not been filled, this access throws
                                // and the exception is only traced. A specifier whose parent
                                // privilege is not cached is dropped and is not added to the
                                // type-to-component map, unlike during FillStaticCache.
                                if (_staticDictPrivilegeObjectsByID.ContainsKey(pSpec.ParentPrivilegeObjectID))
                                {
                                    IPrivilege priv = _staticDictPrivilegeObjectsByID[pSpec.ParentPrivilegeObjectID];
                                    // The Contains check keeps a repeated created notification
                                    // from adding the same specifier twice.
                                    if (priv != null && priv.Container != null && !priv.Container.Contains(pSpec) )
                                    {
                                        priv.Container.Add(pSpec);
                                    }
                                }
                            }
                        }
                        catch (Exception ex1)
                        {
                            Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, ex1.Message));
                        }
                    }
                }
                else if (theNewObject.GetType() == typeof(PrivilegePartitionPair))
                {
                    IPrivilegePartitionPair privPartPair = theNewObject as IPrivilegePartitionPair;
                    if (privPartPair != null)
                    {
                        ObjectKey privObjKey = new ObjectKey(typeof(Privilege), privPartPair.PrivilegeID);

                        try
                        {
                            lock (_staticCacheTableSynchronizer)
                            {
                                // Same rule as for specifiers: a pair is attached only when its
                                // privilege is already cached and not already in that privilege's
                                // Container.
                                if (_staticDictPrivilegeObjectsByID.ContainsKey(privPartPair.PrivilegeID))
                                {
                                    IPrivilege priv = _staticDictPrivilegeObjectsByID[privPartPair.PrivilegeID];
                                    if (priv != null && priv.Container != null)
                                    {
                                        if (!_staticDictPrivilegeObjectsByID[privPartPair.PrivilegeID].Container.Contains(privPartPair))
                                        {
                                            _staticDictPrivilegeObjectsByID[privPartPair.PrivilegeID].Container.Add(privPartPair);
                                        }
                                    }
                                }
                            }
                        }
                        catch(Exception ex2)
                        {
                            Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, ex2.Message));
                        }
                    }
                }
                else if (theNewObject.GetType() == typeof(Privilege))
                {
                    IPrivilege newPriv = sender as Privilege;
                    if (theNewObject != null)
                    {
                        lock (_staticCacheTableSynchronizer)
                        {
                            // An entry already cached under this ID is kept as it is. The new
                            // privilege starts with whatever its Container holds, and specifiers
                            // or pairs created later attach to it through the branches above.
                            if (!_staticDictPrivilegeObjectsByID.ContainsKey(newPriv.ObjectID))
                            {
                                _staticDictPrivilegeObjectsByID.Add(newPriv.ObjectID, newPriv);
                            }
                        }
                    }
                }
                else if (theNewObject.GetType() == typeof(TimeSpec))
                {
                    try
                    {
                        lock (_staticCacheTableSynchronizer)
                        {
                            ITimeSpec newTimeSpec = theNewObject as ITimeSpec;

                            // A schedule is added only under a new ID; a created notification for
                            // an ID already cached leaves the existing object in place.
                            if (newTimeSpec != null && !_staticDictScheduleObjectsByID.ContainsKey(newTimeSpec.ObjectID))
                            {
                                _staticDictScheduleObjectsByID.Add(newTimeSpec.ObjectID, newTimeSpec);
                            }
                        }
                    }
                    catch (Exception ex3)
                    {
                        Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, ex3.Message));
                    }
                }                
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, ex.Message));
            }
        }

        // Replaces cached PermissionSpecifier and TimeSpec objects with their changed instances.
        // Objects not already cached are ignored rather than added. Privilege changes are routed
        // to a separate handler.
        static private void OnStaticObjectChangedActual(object sender, System.EventArgs e)
        {
            IDataServiceObject theObjectChanged = sender as IDataServiceObject;

            if (theObjectChanged == null)
            {
                return;
            }

            if (theObjectChanged.GetType() == typeof(PermissionSpecifier))
            {
                IPermissionSpecifier changedPermSpec = theObjectChanged as IPermissionSpecifier;

                if (changedPermSpec != null)
                {
                    ObjectKey privObjKey = new ObjectKey(typeof(Privilege), changedPermSpec.ParentPrivilegeObjectID);

                    try
                    {
                        lock (_staticCacheTableSynchronizer)
                        {
                            if (_staticDictPrivilegeObjectsByID.ContainsKey(changedPermSpec.ParentPrivilegeObjectID))
                            {
                                IPrivilege priv = _staticDictPrivilegeObjectsByID[changedPermSpec.ParentPrivilegeObjectID];

                                if (priv != null && priv.Container != null)
                                {
                                    // Cached specifiers are matched by ObjectID, not by reference,
                                    // because the changed object is a different instance from the
                                    // one in the Container.
                                    foreach (IDataServiceObject dso in priv.Container)
                                    {
                                        if (dso is IPermissionSpecifier)
                                        {
                                            IPermissionSpecifier cachedPermSpec = dso as IPermissionSpecifier;
                                            if (cachedPermSpec != null && cachedPermSpec.ObjectID == changedPermSpec.ObjectID)
                                            {
                                                // The replacement keeps the specifier's position in
                                                // the Container. The break right after it ends the
                                                // foreach before the enumerator can move over the
                                                // modified collection, which many collections reject
                                                // with an exception.
                                                priv.Container[priv.Container.IndexOf(cachedPermSpec)] = changedPermSpec;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, e1.Message));
                    }
                }
            }
            else if (theObjectChanged.GetType() == typeof(TimeSpec))
            {
                TimeSpec objTimeSpec = theObjectChanged as TimeSpec;

                try
                {
                    lock (_staticCacheTableSynchronizer)
                    {
                        // Only schedules already in the table are replaced. For example, a change
                        // to schedule 12 is ignored unless the full or targeted load, or a created
                        // notification, stored ID 12 first.
                        if (objTimeSpec != null && _staticDictScheduleObjectsByID.ContainsKey(objTimeSpec.ObjectID))
                        {
                            _staticDictScheduleObjectsByID[objTimeSpec.ObjectID] = objTimeSpec;
                        }
                    }
                }
                catch (Exception e2)
                {
                    Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, e2.Message));
                }
            }
        }
    }
}
