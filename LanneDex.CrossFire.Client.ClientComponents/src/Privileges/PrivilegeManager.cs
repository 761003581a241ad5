using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.ClientComponents.Groups;
using LanneDex.CrossFire.Common.Shared;
using Group = LanneDex.CrossFire.Common.Objects.Group;

namespace LanneDex.CrossFire.Client.ClientComponents.Privileges
{
    /// <summary>
    /// PrivilegeManager contains and manages persistent join map/cache for optimized performance.
    /// </summary>
    public class PrivilegeManager : IDisposable
    {
        #region Fields
        private IPrivilege _thisPrivilege;

        private IDictionary<string, IPermissionSpecifier> _mapClassPermissionSpecifiers;

        private IDictionary<string, IDictionary<string, IPermissionSpecifier>>
            _mapExceptionPermissionSpecifier;

        private IList<IPrivilegePartitionPair> _listApplicablePartitions;

        // for trace purposes
        private static TraceSwitch _trace;

        private static string GROUP_NAME_LOOKUP = "Group";
        #endregion

        #region Constructors
        /// <summary>
        /// default construtor
        /// </summary>
        public PrivilegeManager()
        {
            _trace = new TraceSwitch(GetType().ToString(), "Privilege Manager");
        }

        /// <summary>
        /// parametrized constructor responsible for construction of end-to-end PermissionSpecifier hash (for cache).
        /// </summary>
        /// <param name="currentPrivilege">Current privilege.</param>
        /// <exception cref="System.ArgumentNullException">Current privilege cannot be null.</exception>
        public PrivilegeManager(IPrivilege currentPrivilege)
        {
            if (currentPrivilege == null)
            {
                throw new ArgumentNullException(nameof(currentPrivilege));
            }

            _thisPrivilege = currentPrivilege;

            CreatePermissionSpecHashes();
            AddMessageTypes();

            _trace = new TraceSwitch(GetType().ToString(), "Privilege Manager");
        }
        #endregion

        #region Disposer

        /// <summary>
        /// disposable impl
        /// </summary>
        public void Dispose()
        {
            // Dispose tolerates maps and a partition list that were never built, as after the
            // parameterless constructor.
            _mapClassPermissionSpecifiers?.Clear();
            _mapClassPermissionSpecifiers = null;

            // Each per-class inner exception map is cleared before the outer map so nothing still
            // referenced elsewhere keeps its entries.
            foreach (var v in _mapExceptionPermissionSpecifier?.Values ?? Enumerable.Empty<IDictionary<string, IPermissionSpecifier>>())
            {
                v.Clear();
            }
            _mapExceptionPermissionSpecifier?.Clear();
            _mapExceptionPermissionSpecifier = null;

            // The partition list is cleared but kept, so ApplicablePartitionIDs and
            // GetPartitionPairFromID return empty results rather than throwing after Dispose.
            _listApplicablePartitions?.Clear();

            _thisPrivilege = null;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Create both permission class and exception hashtables of key class name and value permission specifier
        /// </summary>
        internal void CreatePermissionSpecHashes()
        {
            if (_mapClassPermissionSpecifiers == null)
            {
                _mapClassPermissionSpecifiers = _thisPrivilege.Container.Count == 0
                    ? new Dictionary<string, IPermissionSpecifier>()
                    : new Dictionary<string, IPermissionSpecifier>(_thisPrivilege.Container.Count);
            }
            else
            {
                _mapClassPermissionSpecifiers.Clear();
            }

            if (_mapExceptionPermissionSpecifier == null)
            {
                _mapExceptionPermissionSpecifier = _thisPrivilege.Container.Count == 0
                    ? new Dictionary<string, IDictionary<string, IPermissionSpecifier>>()
                    : new Dictionary<string, IDictionary<string, IPermissionSpecifier>>(_thisPrivilege.Container.Count);
            }
            else
            {
                _mapExceptionPermissionSpecifier.Clear();
            }

            foreach (object o in _thisPrivilege.Container)
            {
                var permSpec = o as PermissionSpecifier;

                if (permSpec == null)
                {
                    continue;
                }

                // int.MinValue in ExceptionObjectID marks a component-wide specifier; any other
                // value makes it a per-object exception keyed by object id.
                if (permSpec.ExceptionObjectID.Equals(int.MinValue))
                {
                    AddClassPermissionSpecHash(permSpec);
                }
                else
                {
                    AddExceptionPermissionSpecifier(permSpec);
                }
            }

            // A new privilege made from a template takes over the template's first partition pair
            // and moves it to the operator's active partition; the remaining pairs are not cached.
            if (_thisPrivilege.State == ObjectState.New && _thisPrivilege.ActiveTemplateID > int.MinValue)
            {
                // If the template yields no pairs, _listApplicablePartitions stays null here, so
                // ApplicablePartitionIDs would throw, and AddPartition and RemovePartition
                // silently skip the list.
                var list = _thisPrivilege.GetApplicablePartitionPairsFromContainer;

                if (list != null && list.Count > 0)
                {
                    var p = list[0];
                    p.PartitionID = ClientComponentsManager.TheCurrentOperator.ActivePartition;

                    _listApplicablePartitions = new List<IPrivilegePartitionPair>();
                    _listApplicablePartitions.Add(p);
                }
            }
            else
            {
                var objList = _thisPrivilege.GetApplicablePartitionPairsFromContainer;
                // With no partition pair at all, one is created for the privilege's own partition
                // and added to the container, so the privilege always persists with at least one
                // partition.
                if (objList == null || objList.Count == 0)
                {
                    var pair = ClientServerConnection.Instance.CreateObject(typeof(PrivilegePartitionPair)) as PrivilegePartitionPair;

                    // A new privilege has no object id yet, so the pair's PrivilegeID is 0 until
                    // the privilege is saved.
                    if (_thisPrivilege.State != ObjectState.New)
                    {
                        pair.PrivilegeID = _thisPrivilege.ObjectID;
                    }
                    else
                    {
                        pair.PrivilegeID = 0;
                    }

                    pair.PartitionID = _thisPrivilege.PartitionID;

                    _thisPrivilege.Container.Add(pair);

                    _listApplicablePartitions = new List<IPrivilegePartitionPair>();
                    _listApplicablePartitions.Add(pair);
                }
                else
                {
                    // A copy is cached, so later Add and Remove on this list do not alter the list
                    // returned by the container.
                    _listApplicablePartitions = new List<IPrivilegePartitionPair>(objList);
                }
            }
        }

        /// <summary>
        /// Modify class permission hashtable, inserting matching new privilege permission specifier will all previous settings intact.
        /// </summary>
        /// <param name="newPriv">New Privilege</param>
        public void ModifyClassPermissionSpecHashes(IPrivilege newPriv)
        {
            // Only class-scope entries are rebuilt from newPriv; the exception map and the
            // partitions keep the state built from the original privilege.
            if ((_mapClassPermissionSpecifiers != null) && (_mapExceptionPermissionSpecifier != null))
            {
                _mapClassPermissionSpecifiers.Clear();

                foreach (object o in newPriv.Container)
                {
                    var permSpec = o as PermissionSpecifier;

                    if (permSpec == null)
                    {
                        continue;
                    }

                    if (permSpec.ExceptionObjectID.Equals(int.MinValue))
                    {
                        AddClassPermissionSpecHash(permSpec);
                    }
                }
            }
        }

        /// <summary>
        /// Add item to class permission specifier hashtable
        /// </summary>
        /// <param name="permSpec">To be added permission specifier</param>
        public void AddClassPermissionSpecHash(IPermissionSpecifier permSpec)
        {
            if (permSpec == null)
            {
                throw new ArgumentNullException(nameof(permSpec));
            }

            // if the client component was created from a previous build, it is possible that the (permission) DB table contains class
            //      definitions (rows) that do not in fact exist in the latest build (e.g. an assembly has been removed).  In this case,
            //      an exception would be thrown if we tried to add two PermSpecs that were defined for the same class (one from each assembly).
            if ((_mapClassPermissionSpecifiers != null) && (!_mapClassPermissionSpecifiers.ContainsKey(permSpec.FullyQualifiedClassName)))
            {
                _mapClassPermissionSpecifiers.Add(permSpec.FullyQualifiedClassName, permSpec);
            }
        }

        /// <summary>
        /// Retrieve value from class permission specifier hashtable
        /// </summary>
        /// <param name="keyLookUp">Lookup key</param>
        /// <returns>Matching permission specifier</returns>
        public IPermissionSpecifier GetClassPermissionSpecHashItem(string keyLookUp)
        {
            if (keyLookUp == null)
            {
                throw new ArgumentNullException(nameof(keyLookUp));
            }

            // Returns null both for an unknown class and before the map exists; callers such as
            // UpdatePermissionSpecifier dereference the result without checking.
            if ((_mapClassPermissionSpecifiers != null) && (_mapClassPermissionSpecifiers.ContainsKey(keyLookUp)))
            {
                return _mapClassPermissionSpecifiers[keyLookUp];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Predicate to evaluate if permission specifier class name matches available client component class names found in client application.
        /// </summary>
        /// <param name="componentName">Component name to be evaluated.</param>
        /// <returns>Bool value if matched</returns>
        public bool DoesClassPermissionSpecifierExist(string componentName)
        {
            if (componentName == null)
            {
                throw new ArgumentNullException(nameof(componentName));
            }

            return ((_mapClassPermissionSpecifiers != null) && (_mapClassPermissionSpecifiers.ContainsKey(componentName)));
        }

        /// <summary>
        /// get all partition ids
        /// </summary>
        public object[] ApplicablePartitionIDs
        => _listApplicablePartitions.Select(p => (object)p.PartitionID).ToArray();

        /// <summary>
        /// Create exception permission specifier lookup string to be added to a class hash
        /// </summary>
        /// <param name="permSpec">Permission specifier item</param>
        /// <returns>Unique exception spec look up string</returns>
        public string ExceptionLookupString(IPermissionSpecifier permSpec)
        {
            // Key is the exception object id in the current culture, e.g. id 42 gives "42", or
            // "42Group" for a group exception, so a group and a non-group object with the same id
            // get separate keys.
            var keyLookUp = permSpec.ExceptionObjectID.ToString(CultureInfo.CurrentCulture.NumberFormat);

            if (permSpec.IsExceptionGroup)
            {
                keyLookUp += GROUP_NAME_LOOKUP;
            }

            return keyLookUp;
        }

        /// <summary>
        /// Insert permission specifier into exception hashtable
        /// </summary>
        /// <param name="permSpec">Permission specifier item</param>
        public void AddExceptionPermissionSpecifier(IPermissionSpecifier permSpec)
        {
            if (_mapExceptionPermissionSpecifier == null)
            {
                return;
            }

            // Each component class gets its own inner map, created on the first exception for that
            // class.
            if (!_mapExceptionPermissionSpecifier.ContainsKey(permSpec.FullyQualifiedClassName))
            {
                IDictionary<string, IPermissionSpecifier> tempDict = new Dictionary<string, IPermissionSpecifier>();

                if (tempDict != null)
                {
                    tempDict.Add(ExceptionLookupString(permSpec), permSpec);

                    _mapExceptionPermissionSpecifier.Add(permSpec.FullyQualifiedClassName, tempDict);
                }
            }
            else
            {
                var myTemp = _mapExceptionPermissionSpecifier[permSpec.FullyQualifiedClassName];

                if (myTemp != null)
                {
                    // Dictionary.Add throws ArgumentException if the same object id and group flag
                    // are already present for this class.
                    myTemp.Add(ExceptionLookupString(permSpec), permSpec);
                }
            }
        }

        /// <summary>
        /// Remove matching permission specifier in exception hashtable
        /// </summary>
        /// <param name="permSpec">Permission specifier item</param>
        public void RemoveExceptionPermissionSpecifier(IPermissionSpecifier permSpec)
        {
            if (_mapExceptionPermissionSpecifier == null)
            {
                return;
            }

            if (_mapExceptionPermissionSpecifier.ContainsKey(permSpec.FullyQualifiedClassName))
            {
                var myTemp = _mapExceptionPermissionSpecifier[permSpec.FullyQualifiedClassName];

                if (myTemp != null)
                {
                    // The lookup string is built twice; both calls must give the same key, which
                    // holds while the culture does not change in between.
                    if (myTemp.ContainsKey(ExceptionLookupString(permSpec)))
                    {
                        myTemp.Remove(ExceptionLookupString(permSpec));
                    }

                    // 0 means we no longer have spec exception either for class (class scope spec is stored separately) or object (exception scope spec)
                    if (myTemp.Count.Equals(0))
                    {
                        _mapExceptionPermissionSpecifier.Remove(permSpec.FullyQualifiedClassName);
                    }
                }
            }
        }

        /// <summary>
        /// Remove matching permission specifier in class hashtable
        /// </summary>
        /// <param name="permSpec">Permission specifier item</param>
        public void RemoveClassPermissionSpecifier(IPermissionSpecifier permSpec)
        {
            if (_mapClassPermissionSpecifiers == null)
            {
                return;
            }

            if (permSpec == null)
            {
                throw new System.ArgumentNullException(nameof(permSpec));
            }

            if (_mapClassPermissionSpecifiers.ContainsKey(permSpec.FullyQualifiedClassName))
            {
                _mapClassPermissionSpecifiers.Remove(permSpec.FullyQualifiedClassName);
            }
        }

        /// <summary>
        /// Retrieve exception specifier from exception hashtable 
        /// </summary>
        /// <param name="keyLookUp">look up key by full class name</param>
        /// <param name="key">look up key by object</param>
        /// <returns>Matching permission spec of inquiry key</returns>
        public IPermissionSpecifier GetExceptionPermissionSpecifier(string keyLookUp, ObjectKey key)
        {
            if (_mapExceptionPermissionSpecifier == null)
            {
                return null;
            }
            else if (keyLookUp == null)
            {
                throw new ArgumentNullException(nameof(keyLookUp));
            }
            else if (keyLookUp.Length == 0)
            {
                throw new System.ArgumentException(nameof(keyLookUp));
            }
            else if (key == null)
            {
                // A null key reports ArgumentOutOfRangeException, not ArgumentNullException;
                // callers catching by type must allow for this.
                throw new System.ArgumentOutOfRangeException(nameof(key));
            }

            if (_mapExceptionPermissionSpecifier.ContainsKey(keyLookUp))
            {
                var dictionary = _mapExceptionPermissionSpecifier[keyLookUp];

                if (dictionary != null)
                {
                    // The key is assumed to be an ObjectIdentifier whose Values is an object array
                    // with an int id first; any other shape throws InvalidCastException.
                    var objKey = ((int)key.Values[0]).ToString(CultureInfo.CurrentCulture.NumberFormat);

                    // The "Group" suffix is added for group objects except under the groups
                    // component itself, whose exceptions on groups are stored without the suffix;
                    // this must match the keys built in ExceptionLookupString.
                    if ((key.TypeFullName.Equals((typeof(Group)).ToString())) && (!keyLookUp.Equals(typeof(GroupsClientComponent).FullName)))
                    {
                        objKey += GROUP_NAME_LOOKUP;
                    }

                    if (dictionary.ContainsKey(objKey))
                    {
                        return dictionary[objKey];
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Get dictionary which is a sub-set of exception specifiers from the main cached dictionary, for the given key (component class name)
        /// </summary>
        /// <param name="keyLookUp">class name sub-set used for look up</param>
        /// <returns>a dictionary of all corresponding exceptions made that were done at the class name scope of the relevant privilege ie. if the key was "EventMonitorReceiver" and the corresponding exception only had a persistent type of JournalLogDataCategory", then only that exception would be in the dictionary</returns>
        public IDictionary<string, IPermissionSpecifier> GetExceptionPermissionSpecDictionary(string keyLookUp)
        {
            if (_mapExceptionPermissionSpecifier == null)
            {
                return null;
            }
            else if (keyLookUp == null)
            {
                throw new System.ArgumentNullException(nameof(keyLookUp));
            }
            else if (keyLookUp.Length == 0)
            {
                throw new System.ArgumentException(nameof(keyLookUp));
            }

            if (_mapExceptionPermissionSpecifier.ContainsKey(keyLookUp))
            {
                var dictionary = _mapExceptionPermissionSpecifier[keyLookUp];

                if (dictionary != null)
                {
                    return dictionary;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Predicate test if exception specifier exists in exception hashtable
        /// </summary>
        /// <param name="p">Class name sub-set look up</param>
        /// <param name="key">unique object key used for look up</param>
        /// <returns></returns>
        public bool DoesExceptionPermissionSpecifierExist(string p, ObjectKey key)
        {
            if (_mapExceptionPermissionSpecifier == null)
            {
                return false;
            }
            else if (p == null)
            {
                throw new System.ArgumentNullException(nameof(p));
            }
            else if (key == null)
            {
                throw new System.ArgumentOutOfRangeException(nameof(key));
            }

            bool result = false;
            var dictionary = GetExceptionPermissionSpecDictionary(p);

            if (dictionary != null)
            {
                // Builds the same key as GetExceptionPermissionSpecifier; the two must stay in
                // step or existence checks and lookups disagree.
                var objKey = ((int)key.Values[0]).ToString(CultureInfo.CurrentCulture.NumberFormat);

                if ((key.TypeFullName.Equals((typeof(Group)).ToString())) && (!p.Equals(typeof(GroupsClientComponent).FullName)))
                {
                    objKey += GROUP_NAME_LOOKUP;
                }

                return dictionary.ContainsKey(objKey);
            }
            else
            {
                return result;
            }
        }
        #endregion
        #region properties

        /// <summary>
        /// Provide collection of permission specifiers at class scope
        /// </summary>
        public ICollection GetClassSpecifiers
        => (ICollection)_mapClassPermissionSpecifiers.Values;

        #endregion

        /// <summary>
        /// This method is used by client components when they need to create permission specifiers for persistence.
        /// </summary>
        /// <param name="componentBase">IClientComponent of the base component</param>
        /// <param name="exceptionId">Exception Id. Set to int.MinValue if not an exception</param>
        /// <param name="exceptionObjectGuid">Exception object Guid. Set to int.MinValue if not an exception</param>
        /// <param name="bIsExceptionGroup">Flag to indictate if this exception object is a group.</param>
        public void AddPermissionSpecifier(IClientComponent componentBase, int exceptionId, System.Guid exceptionObjectGuid, bool bIsExceptionGroup = false)
        {
            // Don't add permission specifier for Journal event log viewer.
            if (componentBase.ComponentType.Equals("Viewer"))
            {
                return;
            }

            try
            {
                PermissionSpecifier permSpec = (PermissionSpecifier)ClientServerConnection.Instance.CreateObject(typeof(PermissionSpecifier));

                permSpec.FullyQualifiedClassName = componentBase.GetType().ToString();

                // determine if we have an exception specifier
                if (!exceptionId.Equals(int.MinValue))
                {
                    permSpec.ExceptionObjectID = exceptionId;
                    permSpec.ExceptionObjectGuid = exceptionObjectGuid;
                    permSpec.IsExceptionGroup = bIsExceptionGroup;
                }

                // put IClientExecutor class names of this client component,including ReadOnly and NoAccess executors into VerbNames list
                List<string> classNameList = new List<string>();

                // NoAccess and ReadOnly always come first in VerbNames, followed by the executors
                // in the order the Executors dictionary gives them.
                classNameList.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess");
                classNameList.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly");

                IDictionary iDict = componentBase.Executors;
                object[] attrib = null;

                foreach (IExecutor exec in iDict.Values)
                {
                    // All executors with PrivilegeExecutorAttribute should not added to permission specifier.
                    attrib = exec.GetType().GetCustomAttributes(typeof(PrivilegeExecutorAttribute), true);

                    if (attrib.Length == 0)
                    {
                        classNameList.Add(exec.GetType().ToString());
                    }
                }

                permSpec.VerbNames = classNameList;

                // if the persistent object type is not assigned to a component, using its own class name as default
                if (componentBase.ObjectClass == null)
                {
                    // GetType() here is PrivilegeManager's own type name, not the component's;
                    // that is the value stored when the component has no ObjectClass.
                    permSpec.PersistentObjectType = GetType().ToString();
                }
                else
                {
                    permSpec.PersistentObjectType = componentBase.ObjectClass.ToString();
                }

                // Grant 1 sets only the lowest bit, so a new specifier starts with just the first
                // verb, NoAccess, granted.
                permSpec.Grant = 1L;

                // The specifier goes into the container before the cache; if caching drops it as a
                // duplicate, it still persists.
                _thisPrivilege.Container.Add(permSpec);

                // Add to cache accordingly
                if (exceptionId.Equals(int.MinValue))
                {
                    AddClassPermissionSpecHash(permSpec);
                }
                else
                {
                    AddExceptionPermissionSpecifier(permSpec);
                }
            }
            catch (ArgumentException ex)
            {
                HandleException(ex);
                Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, "{0}", ex.Message));
            }
            catch (DataServiceException ex)
            {
                HandleException(ex);
                Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, "{0}", ex.Message));
            }
        }

        /// <summary>
        /// This method is to find out if component privilege needs update and the updates if need be.
        /// </summary>
        /// <param name="componentBase">The top level component interface</param>
        /// <returns>true if component privilege is updated, otherwise false</returns>
        public bool UpdatePermissionSpecifier(IClientComponent componentBase)
        {
            IPermissionSpecifier permSpec = GetClassPermissionSpecHashItem(componentBase.GetType().ToString());
            IDictionary componentExecutors = componentBase.Executors;
            // permVerbNames and permGranted are edited in parallel by index, so they must start
            // the same length for RemoveAt(i) to remove matching entries.
            IList<string> permVerbNames = new List<string>(permSpec.VerbNames);
            IList<CanDoString> permCanDoStrings = new List<CanDoString>(permSpec.VerbNames.Count);
            IList<bool> permGranted = new List<bool>(permSpec.GrantList);
            IDictionary<CanDoString, IExecutor> execDictionary = new Dictionary<CanDoString, IExecutor>(componentExecutors.Count);

            CanDoString noAccessString = new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess");
            CanDoString readonlyString = new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly");

            foreach (IExecutor exec in componentExecutors.Values)
            {
                execDictionary.Add(new CanDoString(exec.GetType().ToString()), exec);
            }

            foreach (string s in permSpec.VerbNames)
            {
                permCanDoStrings.Add(new CanDoString(s));
            }

            bool bUpdated = false;

            // Iterating backwards keeps the indices of entries not yet visited valid while items
            // are removed.
            for (int i = permVerbNames.Count - 1; i >= 0; i--)
            {
                CanDoString cds = new CanDoString(permVerbNames[i]);

                // if current execDictionary has changed, removed the corresponding VerbName from the list.
                if (!execDictionary.ContainsKey(cds) && (cds.CompareTo(noAccessString) != 0) && (cds.CompareTo(readonlyString) != 0))
                {
                    permGranted.RemoveAt(i);
                    permVerbNames.RemoveAt(i);
                    bUpdated = true;
                }
            }

            // Add missing entries due to changing executor.
            object[] attrib = null;

            foreach (IExecutor exec in componentExecutors.Values)
            {
                CanDoString cds = new CanDoString(exec.GetType().ToString());

                // Checked against the original verbs, so an executor whose verb was just removed
                // cannot be added back in this pass.
                if (!permCanDoStrings.Contains(cds))
                {
                    attrib = exec.GetType().GetCustomAttributes(typeof(PrivilegeExecutorAttribute), true);
                    if (attrib.Length == 0)
                    {
                        // New verbs are appended without a grant entry, so the grant list ends up
                        // shorter than the verb list.
                        permVerbNames.Add(exec.GetType().ToString());
                        bUpdated = true;
                    }
                }
            }

            if (bUpdated)
            {
                permSpec.VerbNames = permVerbNames;
                permSpec.GrantList = permGranted;

                // Update permission exception is any.
                if (GetExceptionPermissionSpecDictionary(componentBase.GetType().ToString()) != null)
                {
                    // A copy of the exception map is walked so the cached map is not iterated
                    // while its specifiers are changed.
                    IDictionary<string, IPermissionSpecifier> execDict = new Dictionary<string, IPermissionSpecifier>(GetExceptionPermissionSpecDictionary(componentBase.GetType().ToString()));

                    foreach (IPermissionSpecifier ps in execDict.Values)
                    {
                        // Every exception for the component shares the updated verb list of the
                        // class-scope specifier.
                        ps.VerbNames = permVerbNames;
                        // A Guid is a value type and never equals null, so this branch does not
                        // run as written.
                        if (ps.ExceptionObjectGuid.Equals(null))
                        {
                            IDataServiceObject obj = (IDataServiceObject)ClientServerConnection.Instance.FindObject(Type.GetType(ps.PersistentObjectType), ps.ExceptionObjectID);

                            if (obj != null)
                            {
                                // Fill in Guid if it's missing for backwards compatability.
                                ps.ExceptionObjectGuid = obj.ObjectKey.Guid;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                }
            }

            return bUpdated;
        }

        /// <summary>
        /// Add message types to the privileges.
        /// </summary>
        public void AddMessageTypes()
        {
            // Add a partition pair to indicate privileges are partition specific
            if (((_thisPrivilege.State == ObjectState.New) && (_thisPrivilege.Container.Count == 1)) || (_thisPrivilege.PartitionAll))
            {
                try
                {
                    var permSpec = (PermissionSpecifier)ClientServerConnection.Instance.CreateObject(typeof(PermissionSpecifier));

                    permSpec.FullyQualifiedClassName = typeof(JournalLogTypeBase).ToString();

                    //put EventLogmessage types in VerbNames list 
                    List<string> classNameList = new List<string>();

                    // If LogTypeBases is null the specifier is still added, with an empty verb
                    // list.
                    var logMessageTypes = JournalFormatObjects.LogTypeBases;

                    if (logMessageTypes != null)
                    {
                        foreach (string name in logMessageTypes.DerivedTypeNames)
                        {
                            classNameList.Add(name);
                        }
                    }

                    permSpec.VerbNames = classNameList;

                    if (_thisPrivilege.PartitionAll)
                    {
                        // (1 << 44) - 1 sets the low 44 bits, e.g. 0xFFFFFFFFFFF, granting the
                        // first 44 message types.
                        permSpec.Grant = (1L << 44) - 1L; // 44 bits are granted for all message types.
                    }

                    _thisPrivilege.Container.Add(permSpec);

                    // For a PartitionAll privilege that already holds a journal specifier, a
                    // second one is added to the container but this cache keeps the first.
                    AddClassPermissionSpecHash(permSpec);
                }
                catch (ArgumentException ex)
                {
                    HandleException(ex);
                    Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, "{0}", ex.Message));
                }
                catch (DataServiceException ex)
                {
                    HandleException(ex);
                    Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, "{0}", ex.Message));
                }
            }
            else
            {
                foreach (var obj in _thisPrivilege.Container)
                {
                    var permSpec = obj as PermissionSpecifier;

                    if (permSpec != null && permSpec.FullyQualifiedClassName.Equals(typeof(JournalLogTypeBase).ToString()))
                    {
                        var classNameList = new List<string>(permSpec.VerbNames);

                        ArrayList logMessageTypes = null;

                        var messageTypes = JournalFormatObjects.LogTypeBases;

                        if (messageTypes != null)
                        {
                            logMessageTypes = new ArrayList(messageTypes.DerivedTypeNames);

                            // Only names not yet present are appended, so existing verbs keep
                            // their positions and their grant bits still line up.
                            foreach (string name in logMessageTypes)
                            {
                                if (!classNameList.Contains(name))
                                {
                                    classNameList.Add(name);
                                }
                            }
                        }

                        permSpec.VerbNames = classNameList;

                        AddClassPermissionSpecHash(permSpec);

                        // Only the first journal specifier in the container is updated.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// add a new partition pair to the list of partition pairs assigned to self privilege
        /// </summary>
        /// <param name="partitionID">the partition ID</param>
        public void AddPartition(int partitionID)
        {
            var pair = ClientServerConnection.Instance.CreateObject(typeof(PrivilegePartitionPair)) as PrivilegePartitionPair;

            if (pair != null)
            {
                if (_thisPrivilege.State != ObjectState.New)
                {
                    pair.PrivilegeID = _thisPrivilege.ObjectID;
                }
                else
                {
                    pair.PrivilegeID = 0;
                }

                pair.PartitionID = partitionID;

                // The pair is added to the container even when the cached list is null, so it
                // still persists without showing in ApplicablePartitionIDs.
                _thisPrivilege.Container.Add(pair);

                if (_listApplicablePartitions != null)
                {
                    _listApplicablePartitions.Add(pair);
                }
            }
        }

        /// <summary>
        /// Remove a new partition pair from the list of partition pairs assigned to self privilege
        /// </summary>
        /// <param name="partitionID">the partition ID</param>
        public void RemovePartition(int partitionID)
        {
            // remove relevant partition-privilege pairs from the list of applicable partitions
            if (_listApplicablePartitions != null)
            {
                var pair = GetPartitionPairFromID(partitionID);

                if (pair != null)
                {
                    // The pair stays in the container marked for deletion so the removal is
                    // persisted, while leaving the cached list at once.
                    pair.MarkForDeletion = true;

                    // remove from client-side application for display lag issue.
                    _listApplicablePartitions.Remove(pair);
                }
            }
        }

        /// <summary>
        ///  find a privilege partition pair for this privilege and given partition ID
        /// </summary>
        /// <param name="partitionID">the partition ID</param>
        /// <returns>the partition pair, or null if none found</returns>
        public IPrivilegePartitionPair GetPartitionPairFromID(int partitionID)
            => _listApplicablePartitions.FirstOrDefault(q => q.PartitionID == partitionID);

        /// <summary>
        /// Writes the exception to the trace and shows it in a message box.
        /// </summary>
        /// <param name="ex"></param>
        internal static void HandleException(Exception ex)
        {
            string exceptionText = string.Format(CultureInfo.CurrentCulture,
                LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.ExceptionFormatString,
                ex.Message,
                ex.StackTrace.Substring(ex.StackTrace.LastIndexOf("\\") + 1, ex.StackTrace.Length - ex.StackTrace.LastIndexOf("\\") - 1));

            Trace.WriteLine(exceptionText);

            // DefaultDesktopOnly shows the box on the active desktop with no owner window, so it
            // can appear apart from the application's forms.
            System.Windows.Forms.MessageBox.Show(
                exceptionText,
                ex.Message,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error,
                System.Windows.Forms.MessageBoxDefaultButton.Button1,
                System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
        }
    }
}
