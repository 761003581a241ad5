/*
 * Turns a client's collection requests into SQL work against the provider named in each class's
 * metadata. It widens requested property lists, counts records, reads single rows by primary key,
 * drops rows the caller may not read, fills cached properties and maps type names. GetObjectCounts
 * runs one FindRecordCount per type: the criteria is parsed into a command and read with
 * ExecuteScalar. FindRecordCount and BuildDataRow use the connection held by the ambient
 * transaction's TransactionManager when one is registered, and otherwise open their own.
 * BuildPropertyList changes the caller's property list and option flags in place through its ref
 * parameters.
 */
#pragma warning disable 618
#define TRACE

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Dynamic;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Resources;
    using System.Transactions;
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Extensions;


    /// <summary>
    /// This is the Business class that will be Instanced remotly to the Client.
    /// All core services are defined in this class.
    /// </summary>
    public sealed partial class DataServiceEngine : IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
    {
        /// <summary>
        /// build a collection of dynamic columns that will be append to generic Find actions.
        /// </summary>
        /// <param name="collectionType"></param>
        /// <param name="options"></param>
        /// <param name="requiredProperties"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification="Application is designed to allow this")]
        private void BuildPropertyList(Type collectionType, ref CollectionOptions options, ref List<string> requiredProperties, bool restrictClassType, List<string> addedPCEProperties)
        {
            // Class metadata supplies the property map, the cached (complex) property names and
            // the override sort property used below.
            ClassInfoHolder classInfo = GetClassInfo(collectionType);
            // Lookup attributes are read with inheritance on, so lookups declared on base classes
            // count as valid properties. They are used again in the SupportLookup step.
            var attrLU = (LookUpIDAttribute[])collectionType.GetCustomAttributes(typeof(LookUpIDAttribute), true);

            // A name is invalid only if it is missing from all three sources: mapped properties,
            // cached property names and lookup attribute properties. The query is lazy and is
            // evaluated again by First().
            var invalidProperites = from propertyName in requiredProperties.Cast<string>()
                                    where !classInfo.ProperyMap.ContainsKey(propertyName) &&
                                    !classInfo.CachedPropertyNames.ContainsKey(propertyName) &&
                                    !AttrHelper.HasProperty(attrLU, propertyName)
                                    select propertyName;

            // Validation covers only the caller's own names and runs before anything is added, so
            // properties added later are never checked. For example, a request for an unknown
            // "Foo" throws INVALID_PROPERTY_REQUESTED with "Foo" and the type's full name.
            if (invalidProperites.Count() > 0)
                throw new DataServiceException("INVALID_PROPERTY_REQUESTED", invalidProperites.First(), collectionType.FullName);

            // If the class type is not restricted and the ClassType is not requested, add it.
            if (restrictClassType == false && !requiredProperties.Contains("ClassType"))
                requiredProperties.Add("ClassType");

            // If ExcludeObjectKeyTagProperties option specified, just skip adding those properties
            if ((options & CollectionOptions.ExcludeObjectKeyTagProperties) != CollectionOptions.ExcludeObjectKeyTagProperties)
            {
                // Have ObjectKeyTags Attribute defined on class then add those properties to the request.
                var attrs = (ObjectKeyTagPropertiesAttribute[])collectionType.GetCustomAttributes(typeof(ObjectKeyTagPropertiesAttribute), false);
                // These attributes are read without inheritance, so only key-tag properties
                // declared directly on collectionType are added. The Contains checks keep the list
                // free of duplicates.
                if (attrs != null && attrs.Length > 0)
                {
                    foreach (ObjectKeyTagPropertiesAttribute a in attrs)
                    {
                        foreach (string s in a.PropertyNames)
                        {
                            if (!requiredProperties.Contains(s))
                                requiredProperties.Add(s);
                        }
                    }
                }
            }

            // If options specified to support lookup, need to add relevant properties
            if ((options & CollectionOptions.SupportLookup) == CollectionOptions.SupportLookup)
            {
                // The flag is cleared and set again only if some lookup attribute's PropertyName
                // was requested. For example, options with SupportLookup and an attribute for
                // "Owner" that nobody asked for returns with the flag off.
                options = options & ~CollectionOptions.SupportLookup;
                if (attrLU != null && attrLU.Length > 0)
                {
                    foreach (LookUpIDAttribute lookUpAttribute in attrLU)
                    {
                        if (requiredProperties.Contains(lookUpAttribute.PropertyName))
                        {
                            // The persisted value, and the persisted type if the attribute names
                            // one, are fetched alongside the lookup property so the lookup can be
                            // resolved from the row.
                            if (!requiredProperties.Contains(lookUpAttribute.PersistProperty))
                            {
                                requiredProperties.Add(lookUpAttribute.PersistProperty);
                            }

                            if(!string.IsNullOrEmpty(lookUpAttribute.PersistentTypeProperty) && !requiredProperties.Contains(lookUpAttribute.PersistentTypeProperty))
                            {
                                requiredProperties.Add(lookUpAttribute.PersistentTypeProperty);
                            }

                            options |= CollectionOptions.SupportLookup;
                        }

                        // If this properties was defined to support the lookup of the type of the collection
                        if (lookUpAttribute.TargetType == collectionType)
                        {
                            // The attribute's TargetName is added whenever the attribute targets
                            // this collection type, whether or not its lookup property was
                            // requested.
                            if (!requiredProperties.Contains(lookUpAttribute.TargetName))
                                requiredProperties.Add(lookUpAttribute.TargetName);                            
                        }
                    }
                }
            }

            // The override sort property is added whatever the options are, so the column the
            // results are sorted by is always fetched.
            if(classInfo.OverrideSortProperty != null && !requiredProperties.Contains(classInfo.OverrideSortProperty))
            {
                requiredProperties.Add(classInfo.OverrideSortProperty);
            }

            // If options specified to support complex, need to add relevant properties
            if ((options & CollectionOptions.SupportComplex) == CollectionOptions.SupportComplex)
            {
                // Remove the request for complex properties from the options.
                options = options & ~CollectionOptions.SupportComplex;

                // Loop through any complex properties to see if a query has requested it.
                Dictionary<string, string[]> cachedNames = classInfo.CachedPropertyNames;
                // Same clear-then-restore pattern as for lookups: SupportComplex stays set only if
                // at least one cached (complex) name was requested. Each requested name brings in
                // its requisite properties.
                foreach (string name in cachedNames.Keys)
                {
                    if (requiredProperties.Contains(name))
                    {
                        // We need to request Complex properties
                        options = options | CollectionOptions.SupportComplex;

                        // Load the requisite properties into the list of required properties
                        string[] requisiteProperties = cachedNames[name];
                        if (requisiteProperties != null)
                        {
                            for (int i = 0; i < requisiteProperties.Length; i++)
                            {
                                if (!requiredProperties.Contains(requisiteProperties[i]))
                                {
                                    requiredProperties.Add(requisiteProperties[i]);
                                    // Only requisites that were not already in the list are
                                    // recorded. The caller's addedPCEProperties therefore holds
                                    // exactly the names this call introduced, and passing null
                                    // skips the recording.
                                    if (addedPCEProperties != null)
                                        addedPCEProperties.Add(requisiteProperties[i]);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts the stored objects of each named class type; the result maps each type name to its count.
        /// </summary>
        public ServerResult GetObjectCounts(string[] classTypes, CollectionOptions countType)
        {
            // Any exception for any type ends the whole call with an error result, so no partial
            // counts are returned. A null classTypes array is reported the same way.
            try
            {
                var counts = new Dictionary<string, int>();
                foreach (string classType in classTypes)
                {
                    // Each type is counted with its own query, and CountOnly is added to the
                    // caller's flags. A name repeated in classTypes runs twice and writes the same
                    // key.
                    counts[classType] = FindRecordCount(new CollectionCriteria(classType, null, null, null, countType | CollectionOptions.CountOnly));
                }
                return new ServerResult(counts);
            }
            catch (Exception e)
            {
                return new ServerResult(e);
            }
        }

        /// <summary>
        /// Find the record count.
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        private int FindRecordCount(CollectionCriteria criteria)
        {
            // Get class information.
            Type collectionType = TypeManager.Instance[criteria.TypeFullName];
            ClassInfoHolder classInfo = GetClassInfo(collectionType);

            // A type without class info is traced and counts as 0 instead of throwing, so a zero
            // count may also mean the type is unsupported.
            if (classInfo == null)
            {
                if (DataServiceEngineTrace.TraceError)
                    Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Error: Unsupported Type On BuildDataTable:{0})", collectionType), "Method");

                return 0;
            }

            ProviderGrammar providerGrammar = classInfo.ProviderGrammar;
            string connectionString = classInfo.ConnectionString;

            // The provider factory comes from the class's ProviderName. Within this method the
            // data adapter only carries the SelectCommand.
            System.Data.Common.DbProviderFactory factory = System.Data.Common.DbProviderFactories.GetFactory(classInfo.ProviderName);
            DbDataAdapter dataAdapter = factory.CreateDataAdapter();

            DbCommand cmd = factory.CreateCommand();
            // The command timeout follows the transaction timeout setting.
            cmd.CommandTimeout = TransactionTimeoutInSeconds;

            List<string> joins = new List<string>();
            // ParseOPathSql writes the command text and parameters from the criteria.
            // ExecuteScalar below reads the first column of the first row as the count.
            providerGrammar.ParseOPathSql(criteria, cmd, ref joins, null);

            dataAdapter.SelectCommand = cmd;

            DbConnection conn = null;
            int recordCount = 0;
            Stopwatch sw = new Stopwatch();
            // With an ambient transaction whose local identifier has a TransactionManager, the
            // count runs on that manager's connection so it takes part in the same transaction.
            if (Transaction.Current != null)
            {
                PersistenceServiceObject.TransactionManager transMgr = PersistenceServiceObject.GetTransactionManager(Transaction.Current.TransactionInformation.LocalIdentifier);
                if (transMgr != null)
                    conn = transMgr.Connection;
            }

            if (conn == null)
            {
                // The using block disposes the private connection even if ExecuteScalar throws.
                // The explicit Close covers the normal path.
                using (conn = factory.CreateConnection())
                {
                    conn.ConnectionString = connectionString;
                    conn.Open();
                    dataAdapter.SelectCommand.Connection = conn;

                    try
                    {
                        sw.Restart();
                        recordCount = Convert.ToInt32(dataAdapter.SelectCommand.ExecuteScalar());
                        sw.Stop();
                    }
                    finally
                    {
                        // Profiling runs in finally, so failed reads are logged as well. On
                        // failure the stopwatch is still running and reports the time up to the
                        // error.
                        SqlReadsProfileTrace(sw.ElapsedMilliseconds, false, 1, dataAdapter.SelectCommand, null);
                    }
                    conn.Close();
                }
            }
            else
            {
                // The shared connection is neither opened nor closed here, because the transaction
                // manager owns its lifetime.
                dataAdapter.SelectCommand.Connection = conn;
                try
                {
                    sw.Restart();
                    recordCount = Convert.ToInt32(dataAdapter.SelectCommand.ExecuteScalar());
                    sw.Stop();
                }
                finally
                {
                    SqlReadsProfileTrace(sw.ElapsedMilliseconds, false, 1, dataAdapter.SelectCommand, null);
                }
            }

            return recordCount;
        }

        /// <summary>
        /// Returns the first row that matches primaryKeys, or null if none does. The adapter is
        /// passed by ref: a caller passing the same variable again reuses the command and its open
        /// connection, and a newly built adapter is handed back through it.
        /// </summary>
        private static DataRow BuildDataRow(ClassInfoHolder classInfo, object[] primaryKeys,
                                             ref DbDataAdapter dataAdapter, bool closeConnection)
        {
            DbConnection connTemp = null;
            DataTable dtTemp = null;

            // Clone copies only the schema, so each call fills an empty table shaped like the
            // class's table.
            dtTemp = classInfo.DataTable.Clone();

            // The adapter is rebuilt when none is given or its connection is no longer open, for
            // example after an earlier call closed it.
            if (dataAdapter == null || dataAdapter.SelectCommand.Connection.State != ConnectionState.Open)
            {
                // Select the data.
                ProviderGrammar providerGrammar = classInfo.ProviderGrammar;
                string connectionString = classInfo.ConnectionString;

                System.Data.Common.DbProviderFactory factory =
                DbProviderFactories.GetFactory(classInfo.ProviderName);

                dataAdapter = factory.CreateDataAdapter();

                // The table mapping lets Fill map the source columns onto the class's table
                // schema.
                dataAdapter.TableMappings.Add(classInfo.DataTableMapping);

                dataAdapter.SelectCommand = factory.CreateCommand();
                dataAdapter.SelectCommand.CommandText = providerGrammar.SelectByPrimaryKeyCommandText;
                dataAdapter.SelectCommand.Parameters.AddRange(providerGrammar.SelectByPrimaryKeyParameters);

   
                if (Transaction.Current != null)
                {
                    PersistenceServiceObject.TransactionManager transMgr = PersistenceServiceObject.GetTransactionManager(Transaction.Current.TransactionInformation.LocalIdentifier);
                    if (transMgr != null)
                        connTemp = transMgr.Connection;
                }

                // Without a transaction connection a private one is opened. It stays open on the
                // adapter until a call with closeConnection set closes it.
                if (connTemp == null)
                {
                    connTemp = factory.CreateConnection();
                    connTemp.ConnectionString = connectionString;
                    connTemp.Open();
                }

                dataAdapter.SelectCommand.Connection = connTemp;
            }


            // Keys are assigned by position to the primary-key parameters. For a two-part key,
            // primaryKeys[0] goes to Parameters[0] and primaryKeys[1] to Parameters[1].
            for (int i = 0; i < primaryKeys.Length; i++)
                dataAdapter.SelectCommand.Parameters[i].Value = primaryKeys[i];

            try
            {
                // Any rows after the first are ignored.
                dataAdapter.Fill(dtTemp);
                if (dtTemp.Rows.Count > 0)
                    return dtTemp.Rows[0];
                else
                    return null;
            }
            finally
            {
                if (closeConnection)
                {
                    // The connection opened in this call is preferred, otherwise the adapter's
                    // existing one is used. A connection owned by the current transaction manager
                    // is never closed here.
                    DbConnection connClose = connTemp ?? dataAdapter.SelectCommand.Connection;
                    PersistenceServiceObject.TransactionManager transMgrClose = Transaction.Current != null ? PersistenceServiceObject.GetTransactionManager(Transaction.Current.TransactionInformation.LocalIdentifier) : null;
                    if (connClose != null && (transMgrClose == null || transMgrClose.Connection != connClose))
                    {
                        connClose.Close();
                        connClose.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Walks the collection's rows, removes those the caller is denied read on, and fills
        /// cached and localized properties on the rows that remain. Returns early when neither job
        /// applies.
        /// </summary>
        private void PopulateDataByPermission(ref DataServiceCollection collection, CollectionCriteria criteria, LocalizationInfo localizationInfo)
        {
            int rows;
            int i = 0;

            bool lazyLoad = false;
            bool checkPermissions = true;
            
            MethodInfo method = null;
            Dictionary<string, string[]> propertyCache = null;

            DataTable dt = collection.DataTable;
            rows = dt.Rows.Count;

            // Empty collection, return
            if (rows == 0) return;

            ClassInfoHolder classInfo = GetClassInfo(collection.ItemType);

            // If permission based revisions are not enabled skip allowing this query to fire.
            // If permission based revisions are enabled require at least one moment of Id'ing prior to
            //   individual row level permissions checks.
            if (ServiceOperatorLoaded == false || criteria is PrivilegesAppliedCriteria ||
                CurrentPrincipal == ServiceIdentity.Name || classInfo.TypeIsPermissioned == false)
            {
                // Row checks are skipped when no service operator is loaded, the criteria already
                // carry applied privileges, the caller is the service identity, or the type is not
                // permissioned.
                checkPermissions = false;
            }
            else
            {
                Type[] types = new Type[] { typeof(DataRow), typeof(bool) };
                // Finds a public static BuildPermissionKeys(DataRow, bool) on the item type or an
                // inherited one (FlattenHierarchy). It is used to produce each row's keys.
                method = collection.ItemType.GetMethod("BuildPermissionKeys",
                                                       BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy | BindingFlags.InvokeMethod, null, types, null);
            }

            // Lazy loading is needed only when complex properties were requested and cached names
            // exist, or when the item type has a LocalizationInfo property.
            if ((((criteria.CollectionOptions & CollectionOptions.SupportComplex) != CollectionOptions.SupportComplex) || classInfo.CachedPropertyNames.Count == 0) &&
                collection.ItemType.GetProperty("LocalizationInfo") == null)
            {
                if (checkPermissions == false)
                    return;
            }
            else
            {
                lazyLoad = true;
                if (criteria.Properties != null && criteria.Properties.Length > 0)
                {
                    // The cache is narrowed to the requested names. For example, cached {A, B}
                    // with Properties {A, X} leaves {A}.
                    propertyCache = classInfo.CachedPropertyNames
                                             .Keys
                                             .Where(property => criteria.Properties.Contains(property))
                                             .ToDictionary(x => x, x => classInfo.CachedPropertyNames[x]);
                }
                else
                {
                    propertyCache = classInfo.CachedPropertyNames;
                }
            }

            // A manual index is used because removing a row shifts the rest down. With 3 rows
            // where row 0 is denied, the row is removed, rows becomes 2, and i stays 0 to read the
            // former row 1.
            while (i < rows)
            {
                bool removedRow = false;
                ObjectKey[] primaryKeys = null;

                DataRow dataRow = dt.Rows[i];
                if (checkPermissions)
                {
                    primaryKeys = (ObjectKey[]) method.Invoke(null, new object[] {dataRow, false});
                    if (HasVerb(typeof (DenyRead).FullName, primaryKeys, classInfo))
                    {
                        dt.Rows.Remove(dataRow);
                        rows -= 1;
                        removedRow = true;
                    }
                }
                
                if (!removedRow && lazyLoad)
                {
                    // Keys from the permission check are reused only if they came from
                    // DataServiceObject's own BuildPermissionKeys. Otherwise they are rebuilt with
                    // it, so the first key always comes from the base implementation.
                    if(primaryKeys == null || method == null || method.DeclaringType != typeof(DataServiceObject))
                    {
                        primaryKeys = DataServiceObject.BuildPermissionKeys(dataRow, false);
                    }
                    // The row's first key identifies the object whose cached properties are
                    // filled.
                    PopulatePropertyCacheEnabled(propertyCache, dataRow,
                                                                primaryKeys[0],
                                                                localizationInfo);
                }

                if (!removedRow)
                    i++;
            }
        }

        /// <summary>
        /// Asks the authorization provider for the current principal's property-level verbs on the
        /// type and keeps the PropertyName of each entry whose VerbType equals verb. A null reply
        /// gives an empty list.
        /// </summary>
        internal static List<string> PropertiesWithVerb(Type typeRequested, string verb)
        {
            var retVal =
                EnterpriseAuthorizationService.CurrentProvider.PropertyLevelVerbsForType(CurrentPrincipal,
                                                                                         typeRequested.FullName);
            if (retVal != null)
                return (from t in retVal
                        where (t["VerbType"]).Equals(verb)
                        select (string) t["PropertyName"]).ToList();
            
            return new List<string>();
        }

        private string DerivedSDKTypeConversion(string requestedType)
        {
            // Only names in _unsupportedSDKDerivations with exactly one derived type are replaced
            // by that type's full name. With zero or several derived types the name comes back
            // unchanged.
            if (_unsupportedSDKDerivations.Contains(requestedType))
            {
                Type[] derivedTypes = TypeManager.Instance.FindTypesByBase(requestedType);
                if (derivedTypes.Length == 1)
                    return derivedTypes[0].FullName;
            }
            return requestedType;
        }
        
        private void FillLookupColumns(Type collectionType, ref DataTable dataTable, string[] propertyNames, LocalizationInfo localizationInfo, bool invariantFormatting, IDataServiceCollection opPartitions, ComplexCollectionManager ccm)
        {
            // Convenience overload: each call gets a fresh table set and passes true for the extra
            // flag of the full overload.
            Dictionary<string, DataTable> dataTableSet = new Dictionary<string, DataTable>();
            FillLookupColumns(collectionType, ref dataTable, ref dataTableSet, propertyNames, localizationInfo, true, invariantFormatting, opPartitions, ccm);
        }

    }
}
