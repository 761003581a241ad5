namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.ServiceModel;
    using TORLEVO.Enterprise.Common.Journal;
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Server.DataServiceLayer;

    using LanneDex.CrossFire.Common.LogMessageFormats;
    using System.Diagnostics;
    using System.Windows.Forms;
    #region Client Object Wrapper

    /// <summary>
    /// Extensions for Operator
    /// </summary>
    public partial class Operator : CoreOperator, LanneDex.CrossFire.Common.ObjectDefinitions.IOperator
    {
        #region Eventhandlers

        /// <summary>
        /// Updates the state of the loaded component.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private static void OnStaticObjectChanged(object sender, EventArgs e)
        {
            // The sender carries the key of the changed object and the event arguments carry its
            // changed properties; only Privilege keys are handled, and other types fall through
            // untouched.
            ObjectKey key = sender as ObjectKey;
            ObjectChangedEventArgs changeArgs = e as ObjectChangedEventArgs;

            if (key != null && key.ClassType == typeof(Privilege))
            {
                try
                {
                    // The first key value is the privilege's integer ID, used as the cache key; a
                    // first value that is not an int throws here and is only traced by the catch
                    // below.
                    int privID = (int)key.Values[0];

                    lock (_staticCacheTableSynchronizer)
                    {
                        // Privileges not in the cache are ignored, so a change never adds an
                        // entry; it only patches one already loaded.
                        if (_staticDictPrivilegeObjectsByID.ContainsKey(privID))
                        {
                            IDataServiceObject priv = _staticDictPrivilegeObjectsByID[privID];
                            // Each changed property's new value is copied onto the cached object
                            // in place, so later readers of _staticDictPrivilegeObjectsByID see
                            // the update without a reload. For example, two changed properties
                            // produce two assignments in event order, and if both name the same
                            // property the later one wins.
                            foreach (PropertyChangedEventArgs propertyChangedArgs in changeArgs.ChangedProperties)
                            {
                                priv.Property[propertyChangedArgs.Property] = propertyChangedArgs.NewValue;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while patching is traced and swallowed, so the code raising the
                    // event never sees an exception from this handler.
                    Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, ex.Message));
                }
            }
        }

        /// <summary>
        /// Static event handler called when an object was deleting.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">An EventArgs argument.</param>
        /// <exception cref="ObjectBlockedException">ObjectBlockedException</exception>
        private static void OnStaticObjectDeleting(object sender, EventArgs e)
        {
            // The sender should be the ObjectKey of the object about to be deleted; anything else
            // is traced with its type name (empty when sender is null) and ignored.
            ObjectKey objKey = sender as ObjectKey;
            if (objKey == null)
            {
                string typeName = string.Empty;
                if (sender != null)
                {
                    typeName = sender.GetType().FullName;
                }
                Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, "349-0131: ObjectKey==null.  Type={0}", typeName));
                return;
            }

            // Only keys tagged ActiveTemplate with a value that converts to true are checked; a
            // missing tag or a false value lets the delete continue without a query.
            if (objKey.Tag.ContainsKey("ActiveTemplate"))
            {
                bool bActiveTemplate = Convert.ToBoolean(objKey.Tag["ActiveTemplate"]);
                if (bActiveTemplate == true)
                {
                    // Finds records of the same class whose ActiveTemplateID equals the deleted
                    // key's first value. Records are fully loaded and privilege filtering is
                    // skipped, so every referencing record counts, not only those visible to the
                    // caller.
                    string cOperTempQry = "ActiveTemplateID = ?";
                    object[] cOperTempParams = new object[] { objKey.Values[0] };
                    IDataServiceCollection coll = ClientServerConnection.Instance.FindCollection(
                                                  objKey.ClassType, cOperTempQry, cOperTempParams,
                                                  null, CollectionOptions.AutoFill | CollectionOptions.QueryFullRecords | CollectionOptions.SkipPrivileges) as IDataServiceCollection;
                    // Any match means other records still point at this template, so the
                    // collection is disposed and ObjectBlockedException is thrown out of the
                    // handler to the code raising the deleting event.
                    if (coll != null && coll.Count > 0)
                    {
                        coll.Dispose();
                        throw new ObjectBlockedException(typeof(Operator).FullName, "ObjectReferToActiveTemplate");
                    }
                }
            }
        } 

        /// <summary>
        /// Remove all privileges from the assigned privileges collection in cache.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private static void OnStaticObjectDeleted(object sender, EventArgs e)
        {
            // Same sender check as the deleting handler: a sender that is not an ObjectKey is
            // traced and ignored.
            ObjectKey key = sender as ObjectKey;
            if (key == null)
            {
                string typeName = string.Empty;
                if (sender != null)
                {
                    typeName = sender.GetType().FullName;
                }
                Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, "349-0131: ObjectKey==null.  Type={0}", typeName));
                return;
            }

            try
            {
                // Dispatches on the deleted object's class; each branch removes only what the
                // cache holds, and classes not listed leave the caches unchanged.
                if (key.ClassType == typeof(Privilege))
                {
                    lock (_staticCacheTableSynchronizer)
                    {
                        // Removes the privilege's whole cache entry, so its cached child container
                        // goes with it.
                        int privID = (int)key.Values[0];
                        if (_staticDictPrivilegeObjectsByID.ContainsKey(privID))
                        {
                            _staticDictPrivilegeObjectsByID.Remove(privID);
                        }
                    }
                }
                else if (key.ClassType == typeof(PermissionSpecifier))
                {
                    // Child objects carry their parent's privilege ID in the key's Tag; a missing
                    // tag or a non-int value throws, and the outer catch only traces it.
                    int parentID = (int)key.Tag["ParentPrivilegeObjectID"];

                    lock (_staticCacheTableSynchronizer)
                    {
                        if (_staticDictPrivilegeObjectsByID.ContainsKey(parentID))
                        {
                            IPrivilege parent = _staticDictPrivilegeObjectsByID[parentID];

                            if (parent != null && parent.Container != null)
                            {
                                // The child is matched by comparing its ObjectKey with the deleted
                                // key. Only the first match is removed from the cached parent's
                                // container, and a parent that is not in the cache is left alone.
                                IDataServiceObject child = parent.Container.Where(p => p.ObjectKey == key).FirstOrDefault();
                                if (child != null)
                                {
                                    parent.Container.Remove(child);
                                }
                            }
                        }
                    }
                }
                else if (key.ClassType == typeof(PrivilegePartitionPair))
                {
                    // Works like the permission-specifier branch, but the parent ID is read from
                    // the PrivilegeID tag.
                    int parentId = (int)key.Tag["PrivilegeID"];
                    lock (_staticCacheTableSynchronizer)
                    {
                        if (_staticDictPrivilegeObjectsByID.ContainsKey(parentId))
                        {
                            IPrivilege parentPrivilege = _staticDictPrivilegeObjectsByID[parentId];

                            if (parentPrivilege != null && parentPrivilege.Container != null)
                            {
                                IDataServiceObject child = parentPrivilege.Container.Where(p => p.ObjectKey == key).FirstOrDefault();
                                if (child != null)
                                {
                                    parentPrivilege.Container.Remove(child);
                                }
                            }
                        }
                    }

                }
                else if (key.ClassType == typeof(TimeSpec))
                {
                    // Schedules have their own try, so a bad key is traced with a
                    // TimeSpec-specific message rather than the generic one below.
                    try
                    {
                        lock (_staticCacheTableSynchronizer)
                        {
                            int objId = (int)key.Values[0];
                            if (_staticDictScheduleObjectsByID.ContainsKey(objId))
                            {
                                _staticDictScheduleObjectsByID.Remove(objId);
                            }
                        }
                    }
                    catch (Exception dEx)
                    {
                        Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, "349-0131: Key.ClassType == TimeSpec: Error: {0}", dEx.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are traced, along with the inner exception's message when there is one,
                // and never rethrown.
                Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, ex.Message));
                if (ex.InnerException != null)
                    Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, "Inner Exception : {0} ", ex.InnerException.Message));
            }
        }

        #endregion Eventhandlers

        #region Operator Cache Management 

        /// <summary>
        /// Gets the cached operator for the clientguid and windows principal passed.
        /// </summary>
        /// <param name="clientGuid"></param>
        /// <param name="winPrincipal"></param>
        private static IOperator OperatorInCache(Guid clientGuid, string winPrincipal)
        {
            // Returns null for a null or empty principal without taking the lock. The principal is
            // used as given, so callers must pass it trimmed and upper-cased to match the keys
            // AddOperatorToCache writes.
            IOperator o = null;
            if (winPrincipal != null && winPrincipal != string.Empty)
            {
                lock (_staticCacheTableSynchronizer)
                {
                    // The cache has two levels: client GUID, then a principal-to-operator
                    // dictionary. Both levels must match, otherwise null is returned.
                    if (_staticDictCachedOperators.ContainsKey(clientGuid) &&
                        _staticDictCachedOperators[clientGuid].ContainsKey(winPrincipal))
                    {
                        o = (_staticDictCachedOperators[clientGuid])[winPrincipal];
                    }
                }
            }
            return o;
        }

        /// <summary>
        /// Adds the operator to the operator cache.
        /// </summary>
        /// <param name="oper"></param>
        /// <param name="clientGuid"></param>
        private static void AddOperatorToCache(IOperator oper, Guid clientGuid)
        {
            string winPrincipal = oper.WindowsPrincipal.Trim().ToUpperInvariant();
            lock (_staticCacheTableSynchronizer)
            {
                // The first operator cached for a client creates that client's inner dictionary.
                if (_staticDictCachedOperators.ContainsKey(clientGuid) == false)
                {
                    // This is a new client, add the operator and hashtable.
                    Dictionary<string, IOperator> newCacheTable = new Dictionary<string, IOperator>();
                    newCacheTable.Add(winPrincipal, oper);
                    _staticDictCachedOperators.Add(clientGuid, newCacheTable);
                }
                else
                {
                    Dictionary<string, IOperator> cacheTable;
                    // An operator already cached under this principal is kept, not replaced, so
                    // adding the same principal twice changes nothing.
                    if (!_staticDictCachedOperators[clientGuid].ContainsKey(winPrincipal))
                    {
                        if (_staticDictCachedOperators.TryGetValue(clientGuid, out cacheTable))
                        {
                            cacheTable.Add(winPrincipal, oper);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Caches the access authorization rules for an operator being used with this client type.
        /// See the table _staticDictEnforceAuthorization.
        /// </summary>
        /// <param name="oper"></param>
        /// <param name="clientGuid"></param>
        /// <param name="hasPrivs"></param>
        private static void CacheAuthorizationRules(IOperator oper, Guid clientGuid, bool hasPrivs)
        {
            // Access defaults to allowed; it is narrowed only when the client has a non-zero
            // product line and hasPrivs is false.
            bool allowed = true;
            bool hybridGlobalClient = true;

            // A client that cannot be found, or whose ProductLine is 0, leaves hybridGlobalClient
            // true and skips the role check.
            ApplicationClientView client = ClientServerConnection.Instance.FindObject(new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(ApplicationClientView), clientGuid), false) as ApplicationClientView;
            if (client != null && client.ProductLine != 0)
            {
                hybridGlobalClient = false;
            }
            if (!hybridGlobalClient && !hasPrivs)
            {
                string condition = "OperatorGuid = ?";
                object[] values = new object[] { oper.GUID };
                // Loads every operator-role pair for the operator's GUID; a role that cannot be
                // found is skipped.
                IDataServiceCollection operrolecoll = ClientServerConnection.Instance.FindCollection(typeof(CoreOperatorRolePair), condition, values) as IDataServiceCollection;
                if (operrolecoll != null)
                {
                    foreach (CoreOperatorRolePair operrolepair in operrolecoll)
                    {
                        CoreRole role = ClientServerConnection.Instance.FindObject(new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(CoreRole), operrolepair.RoleGuid), false) as CoreRole;
                        if (role != null)
                        {
                            // The role's ExcludedClientTypes value is converted to a GUID list. As
                            // written, the first role whose list does not contain this client GUID
                            // sets allowed to false and ends the loop. For example, if role A
                            // lists the client and role B does not, A passes and B denies, so the
                            // result is false; if every role lists it, the result stays true.
                            List<Guid> exclusions = CoreRole.ConvertClientExclusionXml(role.ExcludedClientTypes);
                            if (!exclusions.Contains(clientGuid))
                            {
                                allowed = false;
                                break;
                            }
                        }
                    }
                }
            }

            // The result is stored under the upper-cased principal (not trimmed here) and the
            // client GUID. Unlike the operator cache, an existing value is overwritten, so a
            // second call refreshes the rule.
            lock (_staticDictEnforceAuthorizationSync)
            {
                string winPrincipal = oper.WindowsPrincipal.ToUpperInvariant();
                if (_staticDictEnforceAuthorization.ContainsKey(winPrincipal) == false)
                {
                    // add for the first time.
                    Dictionary<Guid, bool> newEnforce = new Dictionary<Guid, bool>();
                    newEnforce.Add(clientGuid, allowed);
                    _staticDictEnforceAuthorization.Add(winPrincipal, newEnforce);
                }
                else
                {
                    Dictionary<Guid, bool> enforceCache;
                    if (_staticDictEnforceAuthorization.TryGetValue(winPrincipal, out enforceCache))
                    {
                        if (enforceCache.ContainsKey(clientGuid) == false)
                        {
                            enforceCache.Add(clientGuid, allowed);
                        }
                        else
                        {
                            enforceCache[clientGuid] = allowed;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Removes the operator from the cache.
        /// </summary>
        /// <param name="oper"></param>
        /// <param name="clientGuid"></param>
        private static void RemoveOperatorFromCache(IOperator oper, Guid clientGuid)
        {
            // Uses the trimmed, upper-cased principal as the key for both tables.
            string winPrincipal = oper.WindowsPrincipal.Trim().ToUpperInvariant();
            lock (_staticCacheTableSynchronizer)
            {
                Dictionary<string, IOperator> operCache;
                // Only the principal's entry is removed; the client's inner dictionary stays, even
                // when it becomes empty.
                if (_staticDictCachedOperators.ContainsKey(clientGuid) == true)
                {
                    if (_staticDictCachedOperators[clientGuid].ContainsKey(winPrincipal))
                    {
                        if (_staticDictCachedOperators.TryGetValue(clientGuid, out operCache))
                        {
                            operCache.Remove(winPrincipal);
                        }
                    }
                }

                // The authorization lock is taken while the cache lock is still held, so other
                // lock holders see both tables change together. Any other code that takes both
                // locks would need the same order to avoid deadlock.
                lock (_staticDictEnforceAuthorizationSync)
                {
                    Dictionary<Guid, bool> enforceCache;
                    if (_staticDictEnforceAuthorization.ContainsKey(winPrincipal) == true)
                    {
                        if (_staticDictEnforceAuthorization[winPrincipal].ContainsKey(clientGuid) == true && _staticDictEnforceAuthorization.TryGetValue(winPrincipal, out enforceCache))
                        {
                            // Removes only this client's rule; rules for other clients under the
                            // same principal remain, and a later EnforceAuthorization for this
                            // pair falls back to its default of allowed.
                            enforceCache.Remove(clientGuid);
                        }
                    }
                }	
            }
        }

        #endregion Operator Cache Management  

        #region ExtendProperties

        /// <summary>
        /// This extension is used by the appserver only.
        /// This extension is used when the consent authority tests the C# or VBScript events for "IsSystem==true"
        /// that logon/logoff events are being processed.  This must be a system operator so during the processing 
        /// of these events they need to be processed as such.  
        /// 
        /// This extension is not used by the bootstrap exe in its login process.  The privileges set varies depends on how 
        /// a console, designer  client or any controlled client application would like to behave.  
        /// </summary>
        public static bool ForceLocalServerProcess
        {
            get
            {
                // The backing field is nullable, so an unset value reads as false while the setter
                // can still tell "never set" apart from "set to false".
                if (_bForceLocalServerProcess.HasValue == false)
                    return false;
                else
                    return _bForceLocalServerProcess.Value;
            }
            set
            {
                // The value can be set once per process; any second assignment throws, even with
                // the same value.
                if (_bForceLocalServerProcess.HasValue == false)
                    _bForceLocalServerProcess = value;
                else
                {
                    throw new Exception("You already initialized ForceLocalServerProcess.  Bad Developer");
                }
            }
        }

        /// <summary>
        /// Gets the Current Operator from the server.
        /// </summary>
        /// <returns>Operator</returns>
        public static IOperator GetCurrentOperator()
        {
            try
            {
                // The cache key pairs the caller's active application ID with the connection's
                // Windows principal, trimmed and upper-cased.
                Guid clientGuid = CallerContext.ActiveApplicationID;
                string usrWindowsPrincipal = ClientServerConnection.Instance.ClientInfo.WindowsPrincipal.Trim().ToUpperInvariant();

                if (usrWindowsPrincipal != null && usrWindowsPrincipal != string.Empty)
                {
                    // Checks whether a cached operator is present for the loggedin user. If so, returns the cached operator.
                    IOperator o = OperatorInCache(clientGuid, usrWindowsPrincipal);
                    // A cache hit returns at once, without contacting the data service or the
                    // authorization provider.
                    if (o != null)
                    {
                        return o;
                    }
                }

                // Gets the logged in user's operator object from DSO.
                string condition = "WindowsPrincipal=?";
                object[] values = new object[] { usrWindowsPrincipal };
                // On a miss the operator is looked up by WindowsPrincipal, using the normalized
                // principal.
                IOperator dsoOper = ClientServerConnection.Instance.FindObject(typeof(IOperator), condition, values) as IOperator;

                if (dsoOper == null)
                {
                    Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, "DSL Operator {0} is null", usrWindowsPrincipal));
                    // When the data service has no match, the current external authorization
                    // provider is asked for the operator; a null from it leaves dsoOper null.
                    IAuthorizationProvider extConsentAuthority = EnterpriseAuthorizationService.CurrentProvider;
                    IOperator extOper = extConsentAuthority.RetrieveOperator(usrWindowsPrincipal, null) as IOperator;
                    if (extOper != null)
                    {
                        Trace.WriteLineIf(_trace.TraceInfo, string.Format("Operator found in the Consent Authority : {0}", extOper.WindowsPrincipal));
                        dsoOper = extOper;
                    }
                    else
                    {
                        Trace.WriteLineIf(_trace.TraceError, "Attempting to get operator from Consent Authority and it fails");
                    }
                }

                if (dsoOper != null)
                {
                    // An operator from either source is cached for this client, so the next call
                    // returns from the cache. A null result is not cached, so a principal with no
                    // operator is looked up again on every call.
                    AddOperatorToCache(dsoOper, clientGuid);
                }

                return dsoOper;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the lookups, is traced and turned into a null
                // result.
                Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, ex.Message));
                if (ex.InnerException != null)
                    Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, "Inner Exception : {0} ", ex.InnerException.Message));
                return null;
            }
        }

        /// <summary>
        /// Gets the Current Operator key from the server.
        /// </summary>
        /// <returns>Operator</returns>
        public static ObjectKey GetCurrentOperatorKey()
        {
            // Returns null whenever GetCurrentOperator does, including when it swallowed an
            // exception.
            IOperator o = GetCurrentOperator();
            if (o == null)
            {
                return null;
            }
            return o.ObjectKey;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// A list/collection of component types.
        /// </summary>
        /// <value>Known Types list</value>
        public static List<string> KnownTypes
        {
            get
            {
                lock (_staticCacheTableSynchronizer)
                {
                    // Copies the keys into a new list while the lock is held, so the caller gets a
                    // snapshot it can enumerate or change without touching the shared table.
                    return _staticHashComponentTypesFromDSOTypes.Keys.Cast<string>().ToList();
                }
            }
        }
        #endregion Public Properties

        #region AccessAuthorization
        /// <summary>
        /// Checks whether the specified operator is authorized to access the object type passed.
        /// </summary>
        /// <param name="clientGuid">Client Guid</param>
        /// <param name="windowsPrincipal">Windows Principal</param>
        /// <param name="types">Object Types</param>
        /// <returns>True if the operator is authorized to access the object type, false otherwise</returns>
        public static bool EnforceAuthorization(System.Guid clientGuid, string windowsPrincipal, List<string> types)
        {
            // Access defaults to allowed. An empty principal skips every check and returns true; a
            // principal with no cached rule for this client keeps true and goes on to the hybrid
            // check.
            bool allowed = true;
            bool HybridOK = false;

            // Checks for the authorization and returns the result.
            if (windowsPrincipal != string.Empty)
            {
                // Rules are stored under upper-cased principals, so the lookup upper-cases too; no
                // trimming is done here.
                string winPrincipal = windowsPrincipal.ToUpperInvariant();

                lock (_staticDictEnforceAuthorizationSync)
                {
                    if (_staticDictEnforceAuthorization.ContainsKey(winPrincipal) == true)
                    {
                        if (_staticDictEnforceAuthorization[winPrincipal].ContainsKey(clientGuid))
                        {
                            allowed = _staticDictEnforceAuthorization[winPrincipal][clientGuid];
                        }
                    }

                    // In a hybrid environment a permitted operator is further limited to known
                    // component types. A null list passes; otherwise the result is true if any
                    // listed type is a key of _staticHashComponentTypesFromDSOTypes. For example,
                    // ["A","B"] with only "B" known returns true, while an empty list returns
                    // false.
                    if (CoreEnvironment.IsHybrid && allowed == true)
                    {
                        if (types == null)
                        {
                            HybridOK = true;
                        }
                        else
                        {
                            foreach (string type in types)
                            {
                                HybridOK |= _staticHashComponentTypesFromDSOTypes.ContainsKey(type);
                            }
                        }
                        Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Type GUID [{0}] for Operator [{1}] Type [{2}] returned {3}", clientGuid.ToString(), windowsPrincipal.ToString(), (types == null || types.Count == 0) ? "NULL" : types[0], HybridOK.ToString()));

                        // Returns from inside the lock, so the hybrid path never reaches the trace
                        // and return below. An operator denied in a hybrid environment skips this
                        // block and returns false below.
                        return HybridOK;
                    }
                }
            }
            // types[0] is read only when the list is non-null and non-empty; otherwise the type is
            // traced as NULL.
            if (types == null || types.Count == 0)
                Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Client GUID [{0}] for Operator [{1}] Type [NULL] returned {2}", clientGuid.ToString(), windowsPrincipal.ToString(),allowed.ToString() ));
            else
                Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Client GUID [{0}] for Operator [{1}] Type [{2}] returned {3}", clientGuid.ToString(), windowsPrincipal.ToString(), types[0], allowed.ToString()));
            
            return allowed;
        }



        /// <summary>
        /// Checks whether the specified operator is authorized to access the object type passed.
        /// </summary>
        /// <param name="clientGuid">Client Guid</param>
        /// <param name="windowsPrincipal">Windows Principal</param>
        /// <returns>True if the operator is authorized to access the object type, false otherwise</returns>
        public static bool EnforceAuthorization(System.Guid clientGuid, string windowsPrincipal)
        {
            // Performs the same lookup as the overload above without the hybrid type check, so in
            // a hybrid environment it can return true where the overload with types returns false.
            bool allowed = true;

            // Checks for the authorization and returns the result.
            if (windowsPrincipal != string.Empty)
            {
                string winPrincipal = windowsPrincipal.ToUpperInvariant();

                lock (_staticDictEnforceAuthorizationSync)
                {
                    if (_staticDictEnforceAuthorization.ContainsKey(winPrincipal) == true)
                    {
                        if (_staticDictEnforceAuthorization[winPrincipal].ContainsKey(clientGuid))
                        {
                            allowed = _staticDictEnforceAuthorization[winPrincipal][clientGuid];
                        }
                    }
                }
            }

            return allowed;
        }
        #endregion

        #region Journaling
        /// <summary>
        /// Journal a login failure.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="applicationName">The application name.</param>
        /// <param name="cause">The cause of the login failure.</param>
        public static void JournalLoginFailure(string userName, string applicationName, OperatorLoginFailureCauses cause)
        {
            try
            {
                // Builds one journal entry of the OperatorLogin kind for the rejected login.
                IJournaling4 journal = new Journaling4("OperatorLogin");

                if (journal != null)
                {
                    // Forwarding is switched off. The entry carries both UTC and local timestamps,
                    // the user name as primary object and the current workstation as third object.
                    journal.NoForward = true;
                    journal.AppName = applicationName;
                    journal.MessageUTC = DateTime.UtcNow;
                    journal.MessageDateTime = DateTime.Now;
                    ((Journaling)journal).PrimaryObjectName = userName;
                    journal.NoForward = true;
                    journal.ThirdObject = AccessWorkstation.Current;
                    try
                    {
                        // If the machine name cannot be read, a fixed literal is recorded instead,
                        // so the NodeName item is always present.
                        journal.AddMessageItem("NodeName", Environment.MachineName);
                    }
                    catch (Exception) 
                    {
                        journal.AddMessageItem("NodeName","===============");
                    }
                    journal.AddMessageItem("ApplicationName", journal.AppName);
                    // Every entry is marked as a rejected login attempt; the cause only selects
                    // the FailureCode.
                    journal.AddMessageItem("StateCode", OperatorLoginFormat.JournalLogOperatorLoginCode.LoginAttemptRejected.ToString());
                    // Each listed cause maps to the failure code of the same name, passed both as
                    // its name and as its integer value. A cause not listed here sends the entry
                    // with no FailureCode item.
                    switch (cause)
                    {
                        case OperatorLoginFailureCauses.OPERATOR_PASSWORD_INVALID:
                            journal.SetMessageCode("FailureCode", OperatorLoginFormat.JournalOperatorLoginFailureCode.OperatorPasswordInvalid.ToString(), (int)OperatorLoginFormat.JournalOperatorLoginFailureCode.OperatorPasswordInvalid);
                            break;
                        case OperatorLoginFailureCauses.OPERATOR_RECORD_SIGNATURE_INVALID:
                            journal.SetMessageCode("FailureCode", OperatorLoginFormat.JournalOperatorLoginFailureCode.OperatorRecordSignatureInvalid.ToString(), (int)OperatorLoginFormat.JournalOperatorLoginFailureCode.OperatorRecordSignatureInvalid);
                            break;
                        case OperatorLoginFailureCauses.OPERATOR_RECORD_NOT_ENABLED:
                            journal.SetMessageCode("FailureCode", OperatorLoginFormat.JournalOperatorLoginFailureCode.OperatorRecordNotEnabled.ToString(), (int)OperatorLoginFormat.JournalOperatorLoginFailureCode.OperatorRecordNotEnabled);
                            break;
                        case OperatorLoginFailureCauses.OPERATOR_DISABLED_AUTHORIZATION:
                            journal.SetMessageCode("FailureCode", OperatorLoginFormat.JournalOperatorLoginFailureCode.OperatorDisabledAuthorization.ToString(), (int)OperatorLoginFormat.JournalOperatorLoginFailureCode.OperatorDisabledAuthorization);
                            break;
                        case OperatorLoginFailureCauses.License:
                            journal.SetMessageCode("FailureCode", OperatorLoginFormat.JournalOperatorLoginFailureCode.License.ToString(), (int)OperatorLoginFormat.JournalOperatorLoginFailureCode.License);
                            break;
                        case OperatorLoginFailureCauses.Preempted:
                            journal.SetMessageCode("FailureCode", OperatorLoginFormat.JournalOperatorLoginFailureCode.Preempted.ToString(), (int)OperatorLoginFormat.JournalOperatorLoginFailureCode.Preempted);
                            break;
                    }
                    ((Journaling)journal).FormatType = 6;
                    // A server-side failure comes back in the result and is only traced.
                    // MessageLoggingException is caught below, and any other exception type
                    // propagates to the caller.
                    ServerResult svrRet = journal.Send();
                    if (svrRet != null && svrRet.Exception != null)
                    {
                        Trace.WriteLineIf(_trace.TraceError, svrRet.Exception.Message);
                    }
                }
            }
            catch (MessageLoggingException ex)
            {
                Trace.WriteLineIf(_trace.TraceError, ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Override the CanBeSystem function to see if its a global operator
        /// </summary>
        public new bool CanBeSystem
        {
            // Declared with new, so it hides the base CanBeSystem only when called through an
            // Operator-typed reference; calls through CoreOperator use the base version.
            get
            {
                // The local system operator qualifies only outside a multi-server authorized
                // environment.
                if (this.ObjectID == CoreOperator.LocalSystemOperatorID)
                {
                    if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                    {
                        Trace.WriteLine("Cannot Use internal system operator with Enterprise System");
                        return false;
                    }
                    return true;
                }

                // Check for the "SYSTEMALL" priv and ensure that the operator's timespec is ALWAYS
                bool isSystemAllPriv = false;

                // When _lockOperatorCache is still null, CacheActivePrivileges runs first, before
                // the instance privilege pairs are enumerated.
                if (_lockOperatorCache == null)
                {
                    CacheActivePrivileges();
                }

                // Looks for a pair with privilege ID 1 whose schedule, found in the static
                // schedule cache by ScheduleID, has ObjectID 2. A pair whose schedule is not
                // cached never matches.
                foreach (IOperatorPrivilegePair privPair in this._operatorPrivPairObjects)
                {
                    ITimeSpec timeSpec = null;
                    lock (_staticCacheTableSynchronizer)
                    {
                        if (_staticDictScheduleObjectsByID.ContainsKey(privPair.ScheduleID))
                        {
                            timeSpec = _staticDictScheduleObjectsByID[privPair.ScheduleID];
                        }

                        if (timeSpec != null && privPair.PrivilegeID == 1 && timeSpec.ObjectID == 2)
                        {
                            isSystemAllPriv = true;
                            // break leaves the foreach from inside the lock; the lock is released
                            // as control exits the lock block.
                            break;
                        }
                    }
                }

                if (!isSystemAllPriv)
                {
                    Trace.WriteLine("System operator running CrossFire Server must have SYSTEMALL privilege with ALWAYS predefined schedule");
                    return false;
                }

                // Once the privilege is found, a single-server setup accepts the operator. A
                // multi-server authorized environment also needs the operator's partition to be
                // one of the global partitions.
                if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                {
                    return true;
                }
                if (CoreAppServerPartitions.GlobalPartitions.Contains(this.PartitionID))
                {
                    return true;
                }
                Trace.WriteLine("System Operator running CrossFire Server Must be a global operator for Enterprise Systems");
                return false;

            }
        }
    } // Operator Extended
}
#endregion
