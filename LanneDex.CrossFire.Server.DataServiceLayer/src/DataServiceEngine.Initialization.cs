/*
 * Sets up and runs the data service engine and its tracing helpers. The constructor reads timing
 * and paging limits from application settings and falls back to fixed values. Startup runs
 * Initialize once, which loads operator 1 and captures the service identity, then loads cascade
 * deletes for every class info; Shutdown clears bulk persistence state, completes the shared audit
 * queue and disposes the cascade deletion cache. Create builds a new object from a type name, adds
 * UDF properties, resyncs it through a PersistenceServiceObject and assigns a partition.
 * AddProductDBInfo merges product-specific records into install results. Static helpers register
 * the audit queue and format SQL trace output when operations fail or exceed
 * MaxTimeForSQLOperationInMS.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.ServiceModel;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// The data service engine
    /// </summary>
    public sealed partial class DataServiceEngine : IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
    {
        /// <summary>
        /// The class information access lock
        /// </summary>
        private object _classInfoAccessLock = new object();

        /// <summary>
        /// The unsupported SDK derivations (these have been create Sdk classes - the CF classes they are based on
        /// </summary>
        private List<string> _unsupportedSDKDerivations = new List<string>()
        {
            typeof(CoreOperator).FullName,
            typeof(CorePartition).FullName,
            typeof(CoreApplicationServer).FullName,
            typeof(CoreApplicationServerRegion).FullName,
            typeof(CoreAppServerPartitions).FullName
        };

        /// <summary>
        /// The initialize lock object.
        /// </summary>
        private object _initLock = new object();

        /// <summary>
        /// The class information manager
        /// </summary>
        private ClassInfoManager _classInfoManager = new ClassInfoManager();

        /// <summary>
        /// The bulk persistence objects
        /// </summary>
        private Hashtable _bulkPersistenceObjects = new Hashtable();

        /// <summary>
        /// Whether a temporary table is used
        /// </summary>
        private bool _use_temp_table = true;

        /// <summary>
        /// The UDF support map
        /// </summary>
        private Dictionary<int, UDFSupport> _UDFSupportMap = new Dictionary<int, UDFSupport>();

        /// <summary>
        /// The UDF field type to xtype map
        /// </summary>
        private Dictionary<UdfFieldType, string> _fieldtypeToxtype = new Dictionary<UdfFieldType, string>();

        /// <summary>
        /// The classes to reprovision
        /// </summary>
        private List<string> _reprovisionClasses = new List<string>();

        /// <summary>
        /// Prevents a default instance of the <see cref="DataServiceEngine"/> class from being created.
        /// </summary>
        private DataServiceEngine()
        {
            // A setting that converts to zero falls back to 60 seconds. A non-numeric setting
            // makes Convert.ToInt32 throw, so the engine cannot be constructed.
            int transactionTimeout = Convert.ToInt32(CoreEnvironment.GetApplicationSetting("TransactionTimeoutInSeconds"));
            if (transactionTimeout != 0)
            {
                TransactionTimeoutInSeconds = transactionTimeout;
            }
            else
            {
                TransactionTimeoutInSeconds = 60;
            }

            // Zero falls back to a paging threshold of 2500.
            int minimumCollectionSize = Convert.ToInt32(CoreEnvironment.GetApplicationSetting("MinimumCollectionSizeToPage"));
            if (minimumCollectionSize != 0)
            {
                MinimumCollectionSizeToPage = minimumCollectionSize;
            }
            else
            {
                MinimumCollectionSizeToPage = 2500;
            }

            // Zero falls back to 300. This value is the base threshold that SqlReadsProfileTrace
            // and SqlWritesProfileTrace compare elapsed time against before marking an operation
            // with *W*.
            int maxTimeForExecution = Convert.ToInt32(CoreEnvironment.GetApplicationSetting("MaxTimeForSQLOperationInMS"));
            if (maxTimeForExecution != 0)
            {
                MaxTimeForSQLOperationInMS = maxTimeForExecution;
            }
            else
            {
                int oneMinuteInMs = 300;
                MaxTimeForSQLOperationInMS = oneMinuteInMs;
            }
        }

        /// <summary>
        /// Gets or sets the audit queue.
        /// </summary>
        internal static BlockingCollection<AuditPackage> AuditQueue
        {
            // Static and shared by every caller. RegisterAuditQueue creates it once, and Shutdown
            // calls CompleteAdding on it.
            get;
            set;
        }

        #region IRelationalProvider Members
        /// <summary>
        /// Gets the Foreign Key linking the two specified types.
        /// </summary>
        /// <param name="type1">The short name of the first data type.</param>
        /// <param name="type2">The short name of the second data type.</param>
        /// <returns>Returns the FK representing the relation between first and second data type.</returns>
        public ForeignKey GetRelation(string type1, string type2)
        {
            // Both short names must resolve through TypeManager; if either does not, there is no
            // relation to look up and null is returned.
            Type t1 = TypeManager.Instance[type1];
            Type t2 = TypeManager.Instance[type2];
            if (t1 == null || t2 == null)
            {
                return null;
            }

            // FKSearch returns the candidate keys between the two types, or null when there are
            // none.
            List<ForeignKey> relations = NaturalLanguage.FKSearch(t1, t2, null, Instance.ClassInfoMap);

            if (relations != null)
            {
                ClassInfoHolder c1 = Instance.GetClassInfo(t1);
                ClassInfoHolder c2 = Instance.GetClassInfo(t2);

                // && binds tighter than ||, so a key matches when its local and foreign types lie
                // in the derivation lists of type1 and type2 in either direction. Example: for an
                // FK declared from base class X to Y, GetRelation("Y", a class derived from X)
                // still matches, because X is in the derived class's list.
                return relations.FirstOrDefault(c => c1.OrderedDerivationList.Contains(c.LocalType) && c2.OrderedDerivationList.Contains(c.ForeignType) || c1.OrderedDerivationList.Contains(c.ForeignType) && c2.OrderedDerivationList.Contains(c.LocalType));
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region IDataServiceEngine Members
        /// <summary>
        /// Occurs when critical failure.
        /// </summary>
        public event EventHandler CriticalFailure;

        /// <summary>
        /// Starts the component.
        /// </summary>
        public void Startup()
        {
            // Initialize does nothing after its first call, but the cascade-delete loop below runs
            // again on every Startup call.
            this.Initialize();

            foreach (ClassInfoHolder cih in this._classInfoManager.ClassInfoList)
            {
                cih.LoadCascadeDeletes();
            }
        }

        /// <summary>
        /// Shuts down the component.
        /// </summary>
        public void Shutdown()
        {
            if (this._bulkPersistenceObjects != null)
            {
                this._bulkPersistenceObjects.Clear();
            }

            if (DataServiceEngine.AuditQueue != null)
            {
                // After CompleteAdding, further Add calls on the BlockingCollection throw, and
                // consuming enumerations end once the queued packages are drained.
                DataServiceEngine.AuditQueue.CompleteAdding();
            }

            CascadeDeletionCache.Dispose();
        }

        /// <summary>
        /// Gets a value indicating whether [critical component].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [critical component]; otherwise, <c>false</c>.
        /// </value>
        public bool CriticalComponent
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the required components.
        /// </summary>
        /// <value>
        /// The required components.
        /// </value>
        public Type[] RequiredComponents
        {
            get { return null; }
        }
        #endregion

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            // The flag is set before any of the work below, so a later call never retries, even if
            // something below threw on the first call.
            if (this._initialized)
            {
                return;
            }

            this._initialized = true;

            // When a critical failure was recorded earlier, CriticalFailure subscribers are told
            // with the engine's type as sender; initialization then continues.
            if (this._criticalFailure)
            {
                this.CriticalFailure(this.GetType(), new EventArgs());
            }

            // The as cast yields null when key 1 does not resolve to a CoreOperator.
            OperatorOne = this.FindByPrimaryKey(new ObjectKey(typeof(CoreOperator), 1), false) as CoreOperator;
            // Create compares CurrentPrincipal with this identity's name, so Initialize must run
            // before Create assigns partitions.
            this.ServiceIdentity = WindowsIdentity.GetCurrent();

            ObjectCache.GetHighActivityLimits();
        }

        /// <summary>
        /// Validates the database integrity.
        /// </summary>
        /// <returns>True if all is OK. Throws exception it there are critical errors</returns>
        private bool ValidateDatabaseIntegrity()
        {
            return true;
        }

        /// <summary>
        /// Creates an instnace of typeName
        /// </summary>
        /// <param name="typeName">Type name (full) of object to create</param>
        /// <returns>DataServiceObject of typeName</returns>
        public DataServiceObject Create(string typeName)
        {
            // Null and empty names are rejected before any type lookup, with an empty detail
            // string.
            if (string.IsNullOrEmpty(typeName))
            {
                throw new DataServiceException("INVALID_CLASSTYPE_VALUE", string.Empty);
            }

            // adjust Type to current SDK version support using internal CDEV class
            typeName = DataServiceEngine.Instance.DerivedSDKTypeConversion(typeName);

            // The lookup uses the name after DerivedSDKTypeConversion, but an unknown type reports
            // the converted name.
            Type classType = TypeManager.Instance[typeName];
            if (classType == null)
            {
                throw new DataServiceException("INVALID_CLASSTYPE_VALUE", typeName);
            }

            // An interface or abstract type is only accepted when exactly one constructable
            // derivation exists; with zero or several there is no single choice, so it throws.
            if (classType.IsInterface || classType.IsAbstract)
            {
                Type[] constructableDerivations = TypeManager.Instance.FindConstructableDerivations(classType);
                if (constructableDerivations.Length == 1)
                {
                    classType = constructableDerivations[0];
                }
                else
                {
                    throw new DataServiceException("INVALID_CLASSTYPE_VALUE", typeName);
                }
            }

            if (DataServiceEngineTrace.TraceVerbose)
            {
                Trace.WriteLine(string.Format(System.Globalization.CultureInfo.CurrentCulture, "DataServiceEngine.Create({0})", classType.FullName), "Method");
            }

            if (classType == null)
            {
                throw new DataServiceException("INVALID_CLASSTYPE_VALUE", typeName);
            }

            DataServiceObject dataServiceObject = null;
            try
            {
                // CreateInstance with NonPublic calls the parameterless constructor even when it
                // is not public. Any failure, including the cast to DataServiceObject, is rethrown
                // below as INVALID_CLASSTYPE_VALUE wrapping the original exception.
                dataServiceObject = (DataServiceObject)classType.InvokeMember(
                                                                null,
                                                                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance,
                                                                null,
                                                                null,
                                                                null,
                                                                CultureInfo.InvariantCulture);

                // UDF properties are added before the persistence wrapper is built and resynced.
                this.AddUDFProperties(dataServiceObject);
            }
            catch (Exception e)
            {
                throw new DataServiceException("INVALID_CLASSTYPE_VALUE", e, classType.FullName);
            }

            // Declared outside the try so the finally block can dispose it on every exit path.
            PersistenceServiceObject pso = null;

            try
            {
                pso = new PersistenceServiceObject(dataServiceObject, null);
                pso.Initialize(null);
                pso.Resync(true, false);

                // set partition for new objects
                if (dataServiceObject.Property.Contains("PartitionID"))
                {
                    // if the caller is local (not from service) and not the installation user, set the default partition to the user's 
                    IDataServiceObject iamUserDso = null;

                    // In library mode, use the partition of the calling operator
                    if (OperationContext.Current == null && string.Compare(CurrentPrincipal, this.ServiceIdentity.Name, true) != 0)
                    {
                        // Runs only for in-process calls with no WCF OperationContext, when the
                        // caller differs from the service identity (compared case-insensitively).
                        // The new object takes the calling operator's PartitionID.
                        iamUserDso = EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(CurrentPrincipal, null) as IDataServiceObject;
                        if (iamUserDso != null)
                        {
                            dataServiceObject.Property["PartitionID"] = iamUserDso.Property["PartitionID"];
                        }
                    }

                    // Reached for service calls, for the service identity itself, or when no
                    // operator was found. The active client's partition is used if there is one;
                    // otherwise PartitionID keeps its default.
                    if (iamUserDso == null)
                    {
                        ClientInfo iamClient = CallerContext.ActiveClientInfo;
                        if (iamClient != null)
                        {
                            dataServiceObject.Property["PartitionID"] = iamClient.ActivePartition;
                        }
                    }
                }

                // Runs after the partition is assigned, so defaults are applied to a fully
                // populated object.
                this.FixDefaults(dataServiceObject);
                return pso.DataObject;
            }
            finally
            {
                // The wrapper is disposed even when the partition lookup throws; the returned data
                // object outlives it.
                if (pso != null)
                {
                    pso.Dispose();
                }
            }
        }

        /// <summary>
        /// Object persistence entry point. Are we serializing and saving the whole object graph
        /// un-persisted objects (new and/or dirty) will be persisted
        /// We want to add all objects to the bulk persistence list of objects
        /// The BP list is processed when the primary transaction is committed
        /// </summary>
        /// <param name="objectToSave">The object to save.</param>
        /// <returns>Returns IDataserviceObject with result and real ObjectID</returns>
        public ServerResult PersistObject(IDataServiceObject objectToSave)
        {
            // Delegates to the two-argument overload with false.
            return this.PersistObject(objectToSave, false);
        }

        /// <summary>
        /// Merges the product specific database information into the results.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <returns>The results with the product information combined.</returns>
        private static CreateAppServerIDRangeResults AddProductDBInfo(CreateAppServerIDRangeResults results)
        {
            // Each type that implements IInstallProductDBDefiner is instantiated and applied in
            // turn. The results object is changed in place and also returned.
            Type[] definerTypes = TypeManager.Instance.FindTypesByInterface(typeof(IInstallProductDBDefiner));
            foreach (Type definerType in definerTypes)
            {
                IInstallProductDBDefiner definer = definerType.InvokeMember(
                                                                null,
                                                                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance,
                                                                null,
                                                                null,
                                                                null,
                                                                CultureInfo.InvariantCulture) as IInstallProductDBDefiner;
                // One type that cannot be instantiated throws and stops processing of the
                // remaining definers.
                if (definer == null)
                {
                    string message = string.Format("Could not instantiate IInstallProductDBDefiner type {0}.", definerType.FullName);
                    Trace.WriteLine(message);
                    throw new ApplicationException(message);
                }

                List<CoreDSO> productGlobalOperators = null;
                try
                {
                    // Failures of each definer call are traced and swallowed, so one failing call
                    // does not block the other merges.
                    productGlobalOperators = definer.GetProductGlobalOperators(results.GlobalOperators);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Call to GetProductGlobalOperators on type {0} failed: {1}", definer.GetType().FullName, ex.ToString()));
                }

                if (productGlobalOperators != null)
                {
                    // Pairs operators by ObjectID. ToArray materializes the pairs before the loop
                    // below removes entries from productGlobalOperators, which a lazily evaluated
                    // query would still be enumerating.
                    var matches = (from coreOperator in results.GlobalOperators
                                   from coreProductOperator in productGlobalOperators
                                   where (int)coreOperator["ObjectID"] == (int)coreProductOperator["ObjectID"]
                                   select new { coreOperator, coreProductOperator }).ToArray();

                    foreach (var match in matches)
                    {
                        TrimAndCombineDSOs(match.coreOperator, match.coreProductOperator);
                        // After removal only unmatched product operators remain, and the next loop
                        // traces them.
                        productGlobalOperators.Remove(match.coreProductOperator);
                    }

                    foreach (CoreDSO unmatched in productGlobalOperators)
                    {
                        Trace.WriteLine(string.Format("Product Global Operator with ID {0} was not found in core operators.", unmatched["ObjectID"]));
                    }
                }

                foreach (CoreDSO corePartition in results.CorePartitions)
                {
                    CoreDSO productPartition = null;
                    try
                    {
                        // Product data is requested for each core partition by its ObjectID; a
                        // null result leaves that partition unchanged.
                        productPartition = definer.GetProductPartition((int)corePartition["ObjectID"]);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(string.Format("Call to GetProductPartition on type {0} failed: {1}", definer.GetType().FullName, ex.ToString()));
                    }

                    if (productPartition != null)
                    {
                        TrimAndCombineDSOs(corePartition, productPartition);
                    }
                }

                CoreDSO productAppServer = null;
                try
                {
                    productAppServer = definer.GetProductApplicationServer((int)results.AppServer["ObjectID"]);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Call to GetProductApplicationServer on type {0} failed: {1}", definer.GetType().FullName, ex.ToString()));
                }

                if (productAppServer != null)
                {
                    TrimAndCombineDSOs(results.AppServer, productAppServer);
                }

                // Reset so that, if the master lookup throws, the app server's product record is
                // not merged into the master app server.
                productAppServer = null;
                try
                {
                    productAppServer = definer.GetProductApplicationServer((int)results.MasterAppServer["ObjectID"]);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Call to GetProductApplicationServer on type {0} failed: {1}", definer.GetType().FullName, ex.ToString()));
                }

                if (productAppServer != null)
                {
                    TrimAndCombineDSOs(results.MasterAppServer, productAppServer);
                }
            }

            return results;
        }

        /// <summary>
        /// Trims the core and product DSOs to their own properties and combines them.
        /// </summary>
        /// <param name="coreDSO">The core DSO.</param>
        /// <param name="productDSO">The product DSO.</param>
        private static void TrimAndCombineDSOs(CoreDSO coreDSO, CoreDSO productDSO)
        {
            // These identity keys survive trimming on both objects as long as the property map
            // knows them.
            string[] exceptions = new string[] { "ObjectID", "GUID", "ClassType" };
            // Without a ClassType the method returns at once, so neither this object nor its
            // children are trimmed and no product object is attached.
            string classTypeName = GetDSOClassType(coreDSO);
            if (string.IsNullOrEmpty(classTypeName))
            {
                return;
            }

            Type classType = TypeManager.Instance[classTypeName];
            if (classType == null)
            {
                return;
            }

            // Climbs to the class that derives directly from DataServiceObject. Example: for C : B
            // : A : DataServiceObject the loop stops at A; a chain that reaches object without it
            // returns below.
            while (classType.BaseType != typeof(DataServiceObject) && classType.BaseType != typeof(object))
            {
                if (classType.BaseType == null)
                {
                    break;
                }

                classType = classType.BaseType;
            }

            if (classType.BaseType != typeof(DataServiceObject))
            {
                return;
            }

            ClassInfoHolder cih = Instance.GetClassInfo(classType);
            if (cih == null)
            {
                return;
            }

            // Parsed as !known || (productOwned && !exception). The core object drops unmapped
            // keys and keys owned by a product type, keeping core-owned properties and the mapped
            // identity keys.
            List<string> coreKeysToRemove = coreDSO.Keys.Where(key => !cih.ProperyMap.ContainsKey(key) || cih.ProperyMap[key].TypeOwner != null && !exceptions.Contains(key)).ToList();
            foreach (string key in coreKeysToRemove)
            {
                coreDSO.Remove(key);
            }

            if (productDSO != null)
            {
                // The mirror rule: the product object drops unmapped keys and core-owned keys
                // (TypeOwner null), keeping only its product properties and the mapped identity
                // keys.
                List<string> productKeysToRemove = productDSO.Keys.Where(key => !cih.ProperyMap.ContainsKey(key) || cih.ProperyMap[key].TypeOwner == null && !exceptions.Contains(key)).ToList();
                foreach (string key in productKeysToRemove)
                {
                    productDSO.Remove(key);
                }

                // The product's ClassType is preferred, falling back to the core's. Both objects
                // get the same value before the product object is attached to the core object's
                // Container.
                string productClassType = GetDSOClassType(productDSO);
                if (string.IsNullOrEmpty(productClassType))
                {
                    productClassType = (string)coreDSO["ClassType"];
                }

                coreDSO["ClassType"] = productClassType;
                productDSO["ClassType"] = productClassType;
                coreDSO.Container.Add(productDSO);
            }

            // The product object just attached is excluded, so only the existing children are
            // trimmed. Each is trimmed against its own root class info, with no product to
            // combine.
            CoreDSO[] children = coreDSO.Container.Where(t => productDSO != t).ToArray();
            foreach (CoreDSO child in children)
            {
                TrimAndCombineDSOs(child, null);
            }

            if (productDSO != null)
            {
                // The product object's own children are trimmed the same way.
                foreach (CoreDSO child in productDSO.Container)
                {
                    TrimAndCombineDSOs(child, null);
                }
            }
        }

        /// <summary>
        /// Gets the class type of the DSO.
        /// </summary>
        /// <param name="dso">The DSO.</param>
        /// <returns>The class type, or null if none is set.</returns>
        private static string GetDSOClassType(CoreDSO dso)
        {
            // Checking ContainsKey first lets a missing key return null instead of reaching the
            // indexer. A non-string value makes the cast throw.
            if (!dso.ContainsKey("ClassType"))
            {
                return null;
            }

            return (string)dso["ClassType"];
        }

        /// <summary>
        /// Registers the audit queue.
        /// </summary>
        /// <param name="overrideAuditTypes">The override audit types.</param>
        /// <returns>The audit queue.</returns>
        public static BlockingCollection<AuditPackage> RegisterAuditQueue(List<Type> overrideAuditTypes)
        {
            // Queue creation and the override list share the static instance lock. The queue is
            // created once and reused; the override list is replaced on every call.
            lock (_instanceLock)
            {
                if (AuditQueue == null)
                {
                    AuditQueue = new BlockingCollection<AuditPackage>();
                }

                // Duplicate types collapse to one full name. A null argument makes Select throw
                // before the list is replaced.
                _overrideAuditTypes = overrideAuditTypes.Select(c => c.FullName).Distinct().ToList();
            }

            return AuditQueue;
        }

        /// <summary>
        /// Determines whether the audit type of the object (or its aggregate) is overridden.
        /// </summary>
        /// <param name="dso">The data service object.</param>
        /// <returns><c>true</c> if overridden; otherwise, <c>false</c>.</returns>
        internal static bool OverrideAuditType(DataServiceObject dso)
        {
            if (dso == null)
            {
                return false;
            }

            // Full names are matched case-insensitively against the list stored by
            // RegisterAuditQueue.
            if (_overrideAuditTypes.Contains(dso.TypeFullName, StringComparer.OrdinalIgnoreCase))
            {
                return true;
            }

            // Walks up the Aggregate chain. The result is true if any ancestor's type is
            // overridden, and false once the chain ends or reaches an aggregate that is not a
            // DataServiceObject.
            return OverrideAuditType(dso.Aggregate as DataServiceObject);
        }

        /// <summary>
        /// Formats the collection criteria for tracing.
        /// </summary>
        /// <param name="criteria">The criteria.</param>
        /// <returns>The trace text.</returns>
        internal static string TraceCriteria(CollectionCriteria criteria)
        {
            string traceText = string.Empty;
            try
            {
                // Produces one label per line, in the order of the argument array below.
                string format = "TypeFullName: {0}\nWhereClause: {1}\nArguments: {2}\nPageNumber: {3}\nPageSize: {4}\nProperties: {5}\nSort: {6}\nServiceRequestOverride: {7}";
                string properties = string.Empty;
                if (criteria.Properties != null && criteria.Properties.Length != 0)
                {
                    properties = string.Join(", ", criteria.Properties);
                }

                // A PageSize of int.MaxValue is shown as empty. Any exception, for example a null
                // criteria, is swallowed below, so tracing returns an empty string rather than
                // breaking the caller.
                traceText = string.Format(
                    format,
                    new object[]
                    {
                        criteria.TypeFullName,
                        criteria.WhereClause,
                        TraceArguments(criteria.Arguments),
                        criteria.PageNumber,
                        criteria.PageSize == int.MaxValue ? string.Empty : Convert.ToString(criteria.PageSize),
                        properties,
                        criteria.Sort,
                        criteria.ServiceRequestOverride
                    });
            }
            catch (Exception)
            {
            }

            return traceText;
        }

        /// <summary>
        /// Formats the arguments for tracing.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        /// <returns>The trace text.</returns>
        internal static string TraceArguments(object[] arguments)
        {
            string traceText = string.Empty;
            if (arguments != null && arguments.Length != 0)
            {
                for (int i = 0; i < arguments.Length; i++)
                {
                    object argument = arguments[i];
                    string argumentText = string.Empty;
                    try
                    {
                        // Null becomes "NULL"; if Convert.ToString throws, the object's own
                        // ToString is used instead.
                        if (argument == null)
                        {
                            argumentText = "NULL";
                        }
                        else
                        {
                            argumentText = Convert.ToString(argument);
                        }
                    }
                    catch (Exception)
                    {
                        argumentText = argument.ToString();
                    }

                    // The separator depends on the text so far, so leading empty arguments add
                    // nothing. Example: ["", "x", null] yields "x, NULL".
                    if (!string.IsNullOrEmpty(traceText))
                    {
                        traceText += ", ";
                    }

                    traceText += argumentText;
                }
            }

            return traceText;
        }

        /// <summary>
        /// Traces a SQL read operation.
        /// </summary>
        /// <param name="elapsedTime">The elapsed time.</param>
        /// <param name="isError">if set to <c>true</c> the operation failed.</param>
        /// <param name="numRows">The number of rows.</param>
        /// <param name="command">The command.</param>
        /// <param name="_dataTable">The data table.</param>
        internal static void SqlReadsProfileTrace(long elapsedTime, bool isError, int numRows, DbCommand command, DataTable _dataTable = null)
        {
            try
            {
                string marker = isError ? "*E*" : string.Empty;
                // numRows / 10 is integer division before Math.Ceiling. Example: with a threshold
                // of 300 and 25 rows the limit is 300 + 2 = 302, so 303 ms is marked *W*.
                if (!isError && elapsedTime > Instance.MaxTimeForSQLOperationInMS + Math.Ceiling((double)(numRows / 10)))
                {
                    marker = "*W*";
                }

                // Output appears only when the level is not Off and the operation is marked *E* or
                // *W*, or verbose tracing is on.
                if (SQLReadsProfilerTrace.Level != TraceLevel.Off)
                {
                    if (!string.IsNullOrWhiteSpace(marker) || SQLReadsProfilerTrace.TraceVerbose)
                    {
                        // Failed reads are skipped when external connections are not accepted;
                        // slow or verbose reads are still traced.
                        if (isError && !CoreEnvironment.AcceptExternalConnections)
                        {
                            return;
                        }

                        SqlProfileTrace(elapsedTime, marker, numRows, command, _dataTable);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Traces a SQL write operation.
        /// </summary>
        /// <param name="elapsedTime">The elapsed time.</param>
        /// <param name="isError">if set to <c>true</c> the operation failed.</param>
        /// <param name="numRows">The number of rows.</param>
        /// <param name="command">The command.</param>
        /// <param name="_dataTable">The data table.</param>
        internal static void SqlWritesProfileTrace(long elapsedTime, bool isError, int numRows, DbCommand command, DataTable _dataTable = null)
        {
            try
            {
                string marker = isError ? "*E*" : string.Empty;
                // Unlike reads, the write threshold has no allowance for the number of rows.
                if (!isError && elapsedTime > Instance.MaxTimeForSQLOperationInMS)
                {
                    marker = "*W*";
                }

                if (SQLWritesProfilerTrace.Level != TraceLevel.Off)
                {
                    if (!string.IsNullOrWhiteSpace(marker) || SQLWritesProfilerTrace.TraceVerbose)
                    {
                        // Here every write trace, not only errors, is skipped when external
                        // connections are not accepted.
                        if (!CoreEnvironment.AcceptExternalConnections)
                        {
                            return;
                        }

                        SqlProfileTrace(elapsedTime, marker, numRows, command, _dataTable);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the SQL profile trace.
        /// </summary>
        /// <param name="elapsedTime">The elapsed time.</param>
        /// <param name="traceString">The trace string.</param>
        /// <param name="numRows">The number of rows.</param>
        /// <param name="command">The command.</param>
        /// <param name="_dataTable">The data table.</param>
        private static void SqlProfileTrace(long elapsedTime, string traceString, int numRows, DbCommand command, DataTable _dataTable = null)
        {
            // A negative count such as -1 is reported as one row.
            if (numRows < 0)
            {
                numRows = 1;
            }

            // The marker, if any, starts the text, followed by the timing and row count and then
            // the command text.
            traceString += string.Format("\nTime for operation: {0}ms\nNumber of rows affected: {1}", elapsedTime, numRows);
            traceString = traceString + "\n\n" + command.CommandText;
            string values = string.Empty;
            // When a data table is given, its values are written instead of the command
            // parameters. Only the first row's values are written.
            if (_dataTable != null)
            {
                for (int i = 0; i < _dataTable.Columns.Count; i++)
                {
                    if (i == 0)
                    {
                        values = "\n\nDataRow:\n";
                    }

                    object value = _dataTable.Rows[0][i];
                    if (value != null && value.GetType() == typeof(DateTime))
                    {
                        // DateTime values are written with milliseconds in 12-hour form with an
                        // AM/PM designator.
                        value = ((DateTime)value).ToString("MM/dd/yyyy hh:mm:ss.fff tt");
                    }

                    // Both null and DBNull are shown as NULL.
                    values += string.Format("{0}: {1}\n", _dataTable.Columns[i].ColumnName, value == null || value == DBNull.Value ? "NULL" : value);
                }
            }
            else
            {
                // Without a data table, each command parameter is listed by name under a
                // "Parameters:" heading.
                for (int i = 0; i < command.Parameters.Count; i++)
                {
                    if (i == 0)
                    {
                        values = "\n\nParameters:\n";
                    }

                    object value = command.Parameters[i].Value;
                    if (value != null && value.GetType() == typeof(DateTime))
                    {
                        value = ((DateTime)value).ToString("MM/dd/yyyy hh:mm:ss.fff tt");
                    }

                    values += string.Format("{0}: {1}\n", command.Parameters[i].ParameterName, value == null || value == DBNull.Value ? "NULL" : value);
                }
            }

            // A heading appears only when at least one column or parameter was written.
            if (!string.IsNullOrEmpty(values))
            {
                traceString += values;
            }

            Trace.WriteLine(traceString);
        }
    }
}
