/*
 * Builds and removes synchronization scopes from per-type table descriptions, and repairs
 * synchronization data after a database restore. CreateNewScope checks each description and fills
 * in a DbSyncTableDescription from sync columns, sync properties or all columns of the type's
 * table through GetTableDescription, then passes the array to another CreateNewScope overload.
 * AddOrMerge folds descriptions that share a base table, and
 * ProvisionDatabaseWithProvidedMetadataAndFilter attaches filter columns, clauses and schema
 * prefixes before provisioning. The restore path starts at FixDBsAfterRestore: on the master
 * server it only flags the other servers; elsewhere it installs usp_GetDBBackupDate, reads the
 * backup date and walks the scope tables through FixDBsAfterRestoreMain. Fields such as
 * _restoreMode, the cached partition arrays and _dbFixupInProcess carry state across these calls
 * and are reset when a fixup ends.
 */
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    #region Using Directives

    using TORLEVO.Enterprise.Common.Journal;
    using TORLEVO.Enterprise.Common.Services;
    using Microsoft.Synchronization;
    using Microsoft.Synchronization.Data;
    using Microsoft.Synchronization.Data.SqlServer;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.Reflection;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    #endregion

    /// <summary>
    /// Static Synchronization Services
    /// </summary>
    internal partial class SqlSynchronizationServices : ISynchronizationAbstraction, IDisposable
    {
        #region Methods

        /// <summary>
        /// Adds a description keyed by TypeName unless another entry already targets the same
        /// TableDescription.LocalName. In that case both must agree on filter and filter columns,
        /// and the new entry's columns are merged into the existing entry instead of being added.
        /// Example: an existing entry with SyncColumns {A,B} and a new one with {B,C} leave the
        /// existing entry holding {A,B,C}, and the new type gets no entry of its own.
        /// </summary>
        private void AddOrMerge(Dictionary<string, CreateNewScopeTableDescription> tableDescriptionsByType, CreateNewScopeTableDescription newScopeTableDescription)
        {
            // The lookup is a linear scan over the values, matching on the table's local name, so
            // two type names that map to the same table meet here rather than on the dictionary
            // key.
            CreateNewScopeTableDescription otherDesc = tableDescriptionsByType.Values.FirstOrDefault(t => t.TableDescription.LocalName == newScopeTableDescription.TableDescription.LocalName);

            if (otherDesc == null) // this is the first time the table has been seen for this 
            {
                // Dictionary.Add throws if the same TypeName was already added for a different
                // table.
                tableDescriptionsByType.Add(newScopeTableDescription.TypeName, newScopeTableDescription);
            }
            else
            {
                // make sure we don't have mixed crazy filter config stuff
                if (!(newScopeTableDescription.Filter ?? string.Empty).Equals(otherDesc.Filter ?? string.Empty, StringComparison.OrdinalIgnoreCase))
                {
                    // Reached when the filters differ after null is read as empty and case is
                    // ignored. For example, "Active = 1" and "active = 1" pass, but "Active = 1"
                    // and null throw.
                    throw new Exception(string.Format("Types {0} and {1} share the same base table but have different filter definitions"
                        , newScopeTableDescription.TypeName, otherDesc.TypeName));
                }

                // The lengths must match first, because the next check indexes
                // otherDesc.FilterColumns by position and would run out of range on a shorter
                // list.
                if (newScopeTableDescription.FilterColumns.Length != otherDesc.FilterColumns.Length)
                {
                    throw new Exception(string.Format("Types {0} and {1} share the same base table but have different filter column definitions"
                        , newScopeTableDescription.TypeName, otherDesc.TypeName));
                }

                // Filter columns are compared position by position with ordinal string equality,
                // so the same names in a different order, or differing only in case, are rejected.
                if (newScopeTableDescription.FilterColumns.Where((t, index) => t != otherDesc.FilterColumns[index]).Any())
                {
                    throw new Exception(string.Format("Types {0} and {1} share the same base table but have different filter column definitions"
                        , newScopeTableDescription.TypeName, otherDesc.TypeName));
                }

                // merge in the sync columns or sync properties
                if (newScopeTableDescription.SyncColumns != null)
                {
                    // Starts from the existing entry's columns so their order is kept; new columns
                    // are appended at the end and duplicates are skipped.
                    List<string> syncColumns = new List<string>(otherDesc.SyncColumns);
                    foreach (string column in newScopeTableDescription.SyncColumns)
                    {
                        if (!syncColumns.Contains(column))
                        {
                            syncColumns.Add(column);
                        }
                    }

                    // Only SyncColumns of the kept entry changes; its TableDescription is not
                    // rebuilt here.
                    otherDesc.SyncColumns = syncColumns.ToArray();
                }
                else if (newScopeTableDescription.SyncProperties != null)
                {
                    // find the class info that will sync this combined table
                    ClassInfoHolder dummyCih = DataServiceEngine.Instance.GetClassInfo(DataServiceEngine.Instance.FindTypeWithUDF(newScopeTableDescription.TypeName));
                    // The class info is found through FindTypeWithUDF and then GetClassInfo. A
                    // null result stops the merge with an exception instead of skipping the type.
                    if (dummyCih == null)
                    {
                        throw new Exception(string.Format("could not custom provision type {0} because the class info could not be loaded", newScopeTableDescription.TypeName));
                    }

                    List<string> syncColumns = new List<string>(otherDesc.SyncColumns);

                    foreach (string propertyName in newScopeTableDescription.SyncProperties)
                    {
                        // Each property name becomes its source column through ProperyMap. Unlike
                        // CreateNewScope, there is no ContainsKey check here before indexing.
                        string columnName = dummyCih.ProperyMap[propertyName].SourceColumn;
                        if (!syncColumns.Contains(columnName))
                        {
                            syncColumns.Add(columnName);
                        }
                    }

                    otherDesc.SyncColumns = syncColumns.ToArray();
                }
            }
        }

        /// <summary>
        /// Creates the new scope.
        /// </summary>
        /// <param name="newScopeTableDescriptions">The new scope table descriptions.</param>
        /// <param name="scopeName">Name of the scope.</param>
        /// <returns></returns>
        public string[] CreateNewScope(CreateNewScopeTableDescription[] newScopeTableDescriptions, string scopeName)
        {
            // Null and empty arrays both raise ArgumentNullException.
            if (newScopeTableDescriptions == null || newScopeTableDescriptions.Length == 0)
            {
                throw new ArgumentNullException("newScopeTableDescriptions", "A value is required for newScopeTableDescriptions");
            }

            // check for some common errors
            foreach (var newScopeTableDescription in newScopeTableDescriptions)
            {
                // Validation runs over all entries before any entry is changed, so a bad entry
                // fails the call before TableDescription is filled on the earlier ones.
                if (newScopeTableDescription.TypeName == null)
                {
                    throw new ArgumentNullException("newScopeTableDescriptions", "Each CreateNewScopeTableDescription must have the TypeName specified");
                }

                // SyncColumns and SyncProperties exclude each other. An empty array still counts
                // as specified here, although the later branch treats empty arrays as absent.
                if (newScopeTableDescription.SyncColumns != null && newScopeTableDescription.SyncProperties != null)
                {
                    throw new InvalidOperationException("Can not specify both SyncColumns and SyncProperties ... choose one or the other (or neither)");
                }

                //if the user takes the TableDescription option do not allow them to pass syncColumns or syncProperties because they'll be ignored
                if (newScopeTableDescription.TableDescription != null && (newScopeTableDescription.SyncColumns != null || newScopeTableDescription.SyncProperties != null))
                {
                    throw new InvalidOperationException("To specify SyncColumns or SyncProperties, do not specify TableDescription.  TableDescription already specifies columns");
                }
            }

            foreach (CreateNewScopeTableDescription newScopeTableDescription in newScopeTableDescriptions)
            {
                // Entries that arrive with a TableDescription keep it as given; only the others
                // get one built from the class info.
                if (newScopeTableDescription.TableDescription == null)
                {
                    ClassInfoHolder cih = SqlScopeUtilities.GetClassInfoForNamedType(newScopeTableDescription.TypeName);
                    if (cih == null)
                    {
                        if (SynchronizationServices.TraceSwitch.TraceWarning)
                        {
                            Trace.WriteLine(string.Format("The scope {0} will not include {1} because the class info for it failed to load.  {1}", scopeName, newScopeTableDescription.TypeName));
                        }
                        // A type whose class info fails to load is skipped with a warning. Its
                        // entry stays in the array with a null TableDescription and is still
                        // passed on.
                        continue;
                    }

                    // if they specify neither SyncColumns nor SyncProperties, just sync all of the columns (for the base table)
                    if ((newScopeTableDescription.SyncColumns == null || newScopeTableDescription.SyncColumns.Length == 0) && (newScopeTableDescription.SyncProperties == null || newScopeTableDescription.SyncProperties.Length == 0))
                    {
                        bool dummy;
                        // The out value of GetSyncColumns is not used; only the column list goes
                        // into the description.
                        Collection<string> syncColumns = GetSyncColumns(cih, out dummy);
                        newScopeTableDescription.TableDescription = GetTableDescription(newScopeTableDescription.TypeName, syncColumns.ToArray());
                    }
                    else
                    {
                        // calc the sync columns, either directly from sync columns, or from sync properties converted to columns
                        if (newScopeTableDescription.SyncColumns != null && newScopeTableDescription.SyncColumns.Length != 0)
                        {
                            newScopeTableDescription.TableDescription = GetTableDescription(newScopeTableDescription.TypeName, newScopeTableDescription.SyncColumns);
                        }
                        else
                        {
                            // Properties missing from ProperyMap are dropped without notice. If
                            // none remain, the empty array makes GetTableDescription fall back to
                            // all columns of the table.
                            newScopeTableDescription.TableDescription = GetTableDescription(
                                newScopeTableDescription.TypeName,
                                newScopeTableDescription.SyncProperties
                                    .Where(syncProperty => cih.ProperyMap.ContainsKey(syncProperty))
                                    .Select(syncProperty => cih.ProperyMap[syncProperty].SourceColumn)
                                    .ToArray()
                                );
                        }
                    }
                }

                // Turns null into an empty array, which AddOrMerge needs because it reads
                // FilterColumns.Length without a null check.
                if (newScopeTableDescription.FilterColumns == null)
                {
                    newScopeTableDescription.FilterColumns = new string[] { };
                }
            }

            // Entries skipped above for missing class info are still in the array passed on.
            return CreateNewScope(scopeName, newScopeTableDescriptions);
        }

        /// <summary>
        /// Deletes the scope.
        /// </summary>
        /// <param name="scope">The scope.</param>
        /// <param name="removeTrackingDataAndTriggers">if set to <c>true</c> [remove tracking data and triggers].</param>
        public void DeleteScope(SynchronizationScope scope, bool removeTrackingDataAndTriggers)
        {
          // The in-memory scope entry is removed before the database metadata. If
          // RemoveScopeMetadata throws, ScopeContents no longer lists the scope.
          ScopeContents.Remove(scope.ScopeName);
          SqlScopeUtilities.RemoveScopeMetadata(scope, removeTrackingDataAndTriggers);
        }
        /// <summary>
        /// Works on the shared ScopeProvisioning object, so that object must be set up for this
        /// scope before the call. Each of its tables gets filter columns, a filter clause and a
        /// schema prefix, all matched on the unquoted local name ignoring case, and then the scope
        /// is provisioned through ApplyProvisioning.
        /// </summary>
        private void ProvisionDatabaseWithProvidedMetadataAndFilter(SqlConnection connection, SynchronizationScope scope, Dictionary<string, string> filters, Dictionary<string, string[]> filterColumns)
        {
            if (SynchronizationServices.TraceSwitch.TraceVerbose)
            {
                Trace.WriteLine(string.Format("Synchronization - provisioning scope {0}", scope.ScopeName));
            }

            try
            {
                foreach (var table in ScopeProvisioning.Tables)
                {
                    // The first dictionary entry whose key equals the table name, ignoring case,
                    // wins. A table with no entry gets no filter columns.
                    string[] tableFilterColumns =
                        filterColumns.Where(c => c.Key.Equals(table.UnquotedLocalName, StringComparison.OrdinalIgnoreCase))
                            .Select(f => f.Value)
                            .FirstOrDefault();
                    if (tableFilterColumns != null)
                    {
                        foreach (string filterColumn in tableFilterColumns)
                        {
                            table.AddFilterColumn(filterColumn);
                        }
                    }

                    string tableFilterClause =
                        filters.Where(f => f.Key.Equals(table.UnquotedLocalName, StringComparison.OrdinalIgnoreCase))
                            .Select(f => f.Value)
                            .FirstOrDefault();
                    // A null clause leaves any FilterClause already on the table unchanged.
                    if (tableFilterClause != null)
                    {
                        table.FilterClause = tableFilterClause;
                    }
                    // The matching scope table supplies its schema name as ObjectPrefix. With no
                    // match, the prefix stays as it was.
                    SynchronizationTable tableFinder = scope.ScopeTables.FirstOrDefault(t => t.SchemaTableName.Equals(table.UnquotedLocalName, StringComparison.OrdinalIgnoreCase));
                    if (tableFinder != null)
                    {
                        table.ObjectPrefix = tableFinder.SchemaName;
                    }
                }
                // The count checked is scope.ScopeTables, not ScopeProvisioning.Tables.
                if(scope.ScopeTables.Count > 0)
                {
                    //Yes, this does happen and the provision fails if it is attempted.
                    ApplyProvisioning(connection, scope);
                }
                else
                {
                    if (SynchronizationServices.TraceSwitch.TraceWarning)
                    {
                        Trace.WriteLine(string.Format("Skipped provisioning custom scope {0} because there were no tables in it", scope.ScopeName));
                    }
                }
            }
            catch (SqlException ex)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(string.Format("Synchronization could not provision the custom scope {0}.  {1}", scope.ScopeName, ex));
                }

                // SQL errors are traced and rethrown unchanged. Other exception types pass through
                // without a trace.
                throw;
            }
        }

        /// <summary>
        /// Gets the description for the table that would be synced for the specified typeFullName (in the Sync namespace).
        /// </summary>
        /// <param name="typeFullName">Full name of the type.</param>
        /// <param name="columns">Columns that will be synced.  This may be a subset of the full table columns, which will allow you to do columnar partitioning</param>
        /// <returns></returns>
        public DbSyncTableDescription GetTableDescription(string typeFullName, string[] columns)
        {
            if (columns == null || columns.Length == 0)
            {
                // GetTableDescription doesn't like empty lists of columns, so if no columns are specified, get the table description with all columns
                return GetTableDescription(typeFullName);
            }
            // A type whose class info cannot be found yields null rather than an exception.
            // CreateNewScope stores that null as the TableDescription.
            ClassInfoHolder cih = SqlScopeUtilities.GetClassInfoForNamedType(typeFullName);
            if (cih == null)
            {
                return null;
            }

            Collection<string> syncColumns = new Collection<string>(columns);
            using (SqlConnection connection = new SqlConnection(cih.ConnectionString))
            {
                connection.Open();
                // The table name is upper-cased with the invariant culture. The listed columns are
                // passed as given, so the description covers only those columns, which allows
                // columnar partitioning.
                return SqlSyncDescriptionBuilder.GetDescriptionForTable(cih.SchemaTableName.ToUpperInvariant(), syncColumns, connection);
            }
        }
        /// <summary>
        /// Works like the public overload but asks for every column of the table. It also returns
        /// null when the class info is missing.
        /// </summary>
        private DbSyncTableDescription GetTableDescription(string typeFullName)
        {
            ClassInfoHolder cih = SqlScopeUtilities.GetClassInfoForNamedType(typeFullName);
            if (null == cih)
            {
                return null;
            }
            using (SqlConnection connection = new SqlConnection(cih.ConnectionString))
            {
                connection.Open();
                var tableDescription = SqlSyncDescriptionBuilder.GetDescriptionForTable
                    (cih.SchemaTableName.ToUpperInvariant(), connection);
                return tableDescription;
            }
        }

        #region Fixup routines after DB restore
        /// <summary>
        ///     Create or Modify the stored procedure usp_GetDBBackupDate on both the current partition db and the master db
        /// </summary>
        private static void CreateUspGetBackupDate()
        {
            string spScript;
            // The script is read from the embedded resource named by SPGetBackupDateScript. A
            // missing resource throws before any connection opens.
            using (Stream spStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(SPGetBackupDateScript))
            {
                if (spStream == null)
                {
                    throw new Exception("Unable to retrieve usp_GetDBBackupDate.sql from Resources");
                }
                try
                {
                    using (StreamReader sr = new StreamReader(spStream))
                    {
                        spScript = sr.ReadToEnd();
                    }
                }
                catch (Exception e)
                {
                    // Read failures are traced and then rethrown.
                    if (DBFixupTrace.TraceError)
                    {
                        Trace.WriteLine(string.Format("Error retrieving usp_GetDBBackupDate.sql from Resources:  {0}", e));
                    }
                    throw;
                }
            }


            // Both target databases come from the CorePartition class info: the partition database
            // directly, and the master one through CreateMasterConnectionString.
            var cih = DataServiceEngine.Instance.GetClassInfo(typeof(LanneDex.CrossFire.Common.DataServiceLayer.CorePartition));

            using(var partitionConnection = new SqlConnection(cih.ConnectionString))
            using(var masterConnection = new SqlConnection(CreateMasterConnectionString(cih.ConnectionString)))
            {
                partitionConnection.Open();
                masterConnection.Open();
                // One command object runs the same script twice, first on the partition connection
                // and then switched to the master connection. If the first run throws, the master
                // is not touched.
                using (var command = new SqlCommand())
                {
                    command.CommandTimeout = DBFixupTimeout;
                    command.Connection = partitionConnection;
                    command.CommandType = CommandType.Text;
                    command.CommandText = spScript;
                    command.ExecuteNonQuery();
                    command.Connection = masterConnection;
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        ///     Get Database backup date from DB
        /// </summary>
        /// <returns></returns>
        private static DateTime? GetRestoredBackupDateFromDB(RestoredDBSource dbRestored)
        {
            var cih = DataServiceEngine.Instance.GetClassInfo(typeof(LanneDex.CrossFire.Common.DataServiceLayer.CorePartition));
            var connString = cih.ConnectionString;
            // For a MAS restore the date is read from the master database; every other mode reads
            // from the partition database.
            if (dbRestored == RestoredDBSource.MAS)
                connString = CreateMasterConnectionString(connString);
            using (var c = new SqlConnection(connString))
            {
                c.Open();
                using (var command = new SqlCommand())
                {
                    command.CommandTimeout = DBFixupTimeout;
                    command.Connection = c;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "usp_GetDBBackupDate";
                    // The procedure takes the synchronization schema name, fixed to "Sync", the
                    // same ObjectSchema that PerformDBFixup uses.
                    command.Parameters.AddWithValue("@syncSchema", "Sync");
                    DateTime? val = null;

                    var val_obj = command.ExecuteScalar();
                    // Any result that is not a DateTime, such as DBNull or null when no row comes
                    // back, yields null.
                    if (val_obj is DateTime)
                    {
                        val = (DateTime)val_obj;
                    }

                    return val;
                }
            }
        }

        /// <summary>
        /// Tells whether cih belongs to the same scope as CoreUdfFieldDef. The UDF scope is looked
        /// up lazily and cached in _udfScope. Exceptions from that lookup are swallowed, so a
        /// failed lookup leaves the field null and the method answers false.
        /// </summary>
        private bool UDFRelatedClass(ClassInfoHolder cih)
        {
            // initialize _udfScope the first time thru
            if (_udfScope == null)
            {
                try { _udfScope = GetScopeForClass(DataServiceEngine.Instance.GetClassInfo(typeof(CoreUdfFieldDef))); }
                catch { }
            }

            // if we cannot find _udfScope, don't keep trying (return false)
            if (_udfScope == null)
            {
                if (DBFixupTrace.TraceError)
                {
                    Trace.WriteLine("System could not find scope for coreUDF");
                }
                return false;
            }

            // try to find the scope for the "incoming" class, and compare it to the pre-setup _udfScope 
            var tgtScope = GetScopeForClass(cih);
            // A class with no scope gives false; otherwise the scopes are compared with Equals.
            return tgtScope != null && tgtScope.Equals(_udfScope);
        }

        /// <summary>
        /// Returns the array of partiitonIds.
        /// Am only concerned with SAS and MAS (not SASHQ or RM) so its either [0] or partition(s) for SAS).
        /// Fetches Partitions for MAS | SAS and saves it in local variable for caching.
        /// </summary>
        /// <returns>Current partition array</returns>
        private int[] GetPartitionsToFix()
        {
            // first check the restore mode
            if (RestoredDBSource.MAS == _restoreMode)
            {
                // for this mode, just return the global partitions
                // Two MSXes or split global partitions wont work without serious consideration (i.e. aggregation rework)
                if (null == _masPartitionsToFix)
                    _masPartitionsToFix = CoreAppServerPartitions.GlobalPartitions;
                // In MAS mode the global partitions are cached in _masPartitionsToFix and returned
                // as they are. FixDBsAfterRestore clears this cache when a run ends.
                return _masPartitionsToFix;
            }

            //for MAS | SASHQ | RM we want the full list of partitions for the MAS (who knows where the records could live?)
            if (null == _sasPartitionsToFix)
            {
                // Other modes start from this server's own partition responsibilities. They add
                // any partitions the master database assigns to this server, and record those
                // extras in _sasPartitionOnlyOnMas.
                var sasPartitions = ApplicationServerClient.Instance.ApplicationServer.PartitionResponsibilities;
                _sasPartitionOnlyOnMas.Clear();
                var ciPartition = GetCIHFor("dbo", "partition");

                SqlConnection c = null;
                try
                {
                    c = new SqlConnection(CreateMasterConnectionString(ciPartition.ConnectionString));
                    c.Open();
                    // The filter selects partition rows tied to this server's ObjectID through the
                    // asp alias. The first element of each key is read as the partition id.
                    var rslt = GetTableKeysForSpecialTable(c, ciPartition, null, "asp.AppServerID = " + ApplicationServerClient.Instance.ApplicationServer.ObjectID);
                    foreach (var item in rslt.Keys)
                    {
                        var pid = (int)item[0];
                        if (!sasPartitions.Contains(pid))
                        {
                            sasPartitions.Add(pid);
                            _sasPartitionOnlyOnMas.Add(pid);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Errors while fetching from the master are traced and swallowed. The result
                    // then falls back to the server's own responsibilities plus any ids added
                    // before the failure.
                    if (DBFixupTrace.TraceError)
                    {
                        Trace.WriteLine(string.Format("Error occurred while trying to fetch SAS partitions from the MAS {0}", e));
                    }
                }
                finally
                {
                    if (c != null)
                        c.Close();
                }
                // The array is cached even after a failed fetch and reused until the fixup's
                // finally block resets it.
                _sasPartitionsToFix = sasPartitions.ToArray();
            }

            return _sasPartitionsToFix;
        }

        /// <summary>
        /// Checks if the SAS needs to do a Post Restore Sync fixup.
        /// This is OK because we don't expect the mode in which the MAS and SAS got the same restore.
        /// </summary>
        public bool CheckMASForSASFixupSyncAfterRestore(string sasURI)
        {
            // Looks up the server by its URI. An unknown server yields false rather than an error.
            ComparableUri sasuri = new ComparableUri(sasURI);
            TORLEVO.Enterprise.Common.Services.CoreApplicationServer sas = ApplicationServerClient.Instance.GetApplicationServer(sasuri);
            var rslt = sas != null && sas.DBRestoreFixupNeeded;
            if (DBFixupTrace.TraceInfo)
            {
                Trace.WriteLine(string.Format("Checking if SAS ({0}) should perform fixup.  Answer:  Fixup {1}Required", sasURI, (rslt ? string.Empty : "Not ")));
            }
            return rslt;
        }

        /// <summary>
        /// Performs the post restore fixup of the synchronization metadata in the partition database.
        /// </summary>
        public void PerformDBFixup()
        {
            var cih = DataServiceEngine.Instance.GetClassInfo(typeof (CorePartition));
            var connectionString = cih.ConnectionString;
            using (var connection = new SqlConnection(connectionString))
            {
                // Runs the library's post-restore fixup against the Sync schema of the partition
                // database, using the shared fixup timeout.
                var syncRest = new SqlSyncStoreRestore(connection)
                {
                    CommandTimeout = DBFixupTimeout,
                    ObjectSchema = "Sync"
                };
                syncRest.PerformPostRestoreFixup();
            }
        }

        public void FixDBsAfterRestore()
        {
            // On the master server nothing is repaired right away. Each other server is only
            // flagged, and CheckMASForSASFixupSyncAfterRestore later reports that flag back to the
            // server.
            if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
                //Mark each of the SAS DBs for a restore fixup when thier server starts up, the fixup process compares the SAS backup
                //to the received data from the MAS and makes them identical, in order to bind up participant/decisions.  Set 
                //PerformedRestoreFixup = false for SASs
                var saList = from a in ApplicationServerClient.Instance.ApplicationServerObjectArray where !a.IsMasterApplicationServer select a;
                foreach (var sas in saList)
                {
                    if (DBFixupTrace.TraceInfo)
                    {
                        Trace.WriteLine(string.Format("Marking '{0}' as needing DB Fixup when next available", sas.Name));
                    }
                    sas.DBRestoreFixupNeeded = true;
                    //persist the object, shouldn't modify so pretty safe
                    DataServiceEngine.Instance.PersistObject(sas, true);
                }
            }
            else
            {
                //If on the server, identify that the database that was just restored was restored into the
                //SAS Db (managed by the server itself) and call the fix routine
                FixDBsAfterRestore(RestoredDBSource.SAS);
            }
        }

        /// <summary>
        /// Runs one fixup at a time. The flag is tested and set under _dbFixupLock, so a call made
        /// during a running fixup returns at once instead of waiting. The finally block clears the
        /// flag and the partition caches even when a step throws.
        /// </summary>
        public void FixDBsAfterRestore(RestoredDBSource dbRestored)
        {
            lock (_dbFixupLock)
            {
                if (_dbFixupInProcess)
                {
                    return;
                }
                _dbFixupInProcess = true;
            }
            try
            {
                if (DBFixupTrace.TraceInfo)
                {
                    Trace.WriteLine("DB Fixup started...");
                }
                // _fixedRecords starts empty for each run.
                _fixedRecords.Clear();

                CreateUspGetBackupDate(); //So we can get it on both sides
                // The date is read from the database that matches the restore source.
                var backupDate = GetRestoredBackupDateFromDB(dbRestored);

                // A missing date only produces a warning, and the run continues.
                if (!backupDate.HasValue &&
                    DBFixupTrace.TraceWarning)
                {
                    Trace.WriteLine("System detected restored database but couldn't find a backup date");
                }

                // For a MAS restore, a second pass in MasToSas mode follows with the same backup
                // date.
                FixDBsAfterRestoreMain(backupDate, dbRestored);

                // if this is a MAS restore, also check each SAS Db against the corresponding one on the MAS
                if (RestoredDBSource.MAS == dbRestored)
                    FixDBsAfterRestoreMain(backupDate, RestoredDBSource.MasToSas);
            }
            finally
            {
                lock (_dbFixupLock)
                {
                    _dbFixupInProcess = false;
                }
                // clean up local variables, safe because protected by the lock
                _sasPartitionsToFix = null;
                _masPartitionsToFix = null;
                _sasPartitionOnlyOnMas.Clear();
            }
        }

        /// <summary>
        /// Compares each distinct scope table between the restored database and its partner, then
        /// copies or deletes rows to bring them in line, repeating the pass for tables that ask for
        /// a retry. In MAS mode the master database is the restored side and the partition database
        /// is the partner; in every other mode the roles are reversed.
        /// </summary>
        private void FixDBsAfterRestoreMain(DateTime? backupDate, RestoredDBSource dbRestored)
        {
            // The parameter is cleared on entry, so the trace, GetTableKeys and
            // CopyRestoredChangesToPartner all receive null here.
            backupDate = null; // not used
            var timeStart = DateTime.Now;
            if (DBFixupTrace.TraceInfo)
            {
                Trace.WriteLine(string.Format("FixDBsAfterRestore starting at {0}, backupDate={1}, mode: {2}",
                    timeStart.ToString(CultureInfo.InvariantCulture),
                    backupDate.HasValue ? backupDate.Value.ToString(CultureInfo.InvariantCulture) : _scopenameNone,
                    Enum.GetName(typeof (RestoredDBSource), dbRestored)));
            }
            // The mode is kept in _restoreMode, where GetPartitionsToFix reads it.
            _restoreMode = dbRestored;

            // prepare the list of tables to process
            var tableList =
                (from scope in ScopeContents.Scopes
                 from tables in scope.ScopeTables
                 orderby tables.SynchronizationScopeId, tables.ObjectID
                 select tables).Select(t => new SchemaTableNameRetry(t.SchemaName, t.TableName)).Distinct().ToList();

            // In MAS mode the global partitions are fetched and restored before any table is
            // processed.
            if (RestoredDBSource.MAS == dbRestored)
            {
                // in MAS restore mode the global partitions have to be fetched and restored first
                fetchAndRestoreGlobalPartitions();
            }

            // tableList holds each schema and table pair once, ordered by scope id and then object
            // id, with repeats removed by SchemaTableNameRetry's equality. Iterating over a copy
            // lets entries be removed during the pass.
            while (tableList.Count > 0)
            {
                // iterate through the list, removing tables that are done or have been retried twice,
                // and repeat until no tables are left to handle

                foreach (var t in tableList.ToArray())
                {
                    var schemaName = t.SchemaName;
                    var tableName = t.TableName;
                    var retryTable = false;
                    var cih = GetCIHFor(schemaName, tableName);
                    // Tables without class info are traced and dropped from the list; they are not
                    // retried.
                    if (null == cih)
                    {
                        if (DBFixupTrace.TraceError)
                        {
                            Trace.WriteLine(string.Format("Unable to verify the integrity of {0}..{1}: No Class Information found!",
                                                        schemaName, tableName));
                        }
                        tableList.Remove(t);
                        continue;
                    }
                    // Classes whose PersistentClassAttribute sets NoSyncDbFixup are skipped
                    // without a trace.
                    if (null != cih.PersistentClassAttribute && cih.PersistentClassAttribute.NoSyncDbFixup)
                    {
                        tableList.Remove(t);
                        continue;
                    }
                    // When info tracing is off but error tracing is on, a shorter processing line
                    // is still written.
                    if (DBFixupTrace.TraceInfo)
                    {
                        Trace.WriteLine(string.Format("Fixup Processing mode {0}, Database {1}, Table {2}",
                                                        Enum.GetName(typeof (RestoredDBSource), dbRestored),
                                                        schemaName, tableName));
                    }
                    else if (DBFixupTrace.TraceError)
                    {
                        Trace.WriteLine(string.Format("FixDBsAfterRestore processing {0}.{1}", schemaName, tableName));
                    }

                    SqlConnection dbConnection = null;
                    SqlConnection masterDbConnection = null;
                    try
                    {
                        // dbConnection always points at the restored database and
                        // masterDbConnection at its partner, so in MAS mode the partition database
                        // is the partner.
                        if (RestoredDBSource.MAS == dbRestored)
                        {
                            masterDbConnection = new SqlConnection(cih.ConnectionString);
                            dbConnection = new SqlConnection(CreateMasterConnectionString(cih.ConnectionString));
                        }
                        else
                        {
                            dbConnection = new SqlConnection(cih.ConnectionString);
                            masterDbConnection = new SqlConnection(CreateMasterConnectionString(cih.ConnectionString));
                        }
                        dbConnection.Open();
                        masterDbConnection.Open();

                        if (RestoredDBSource.MAS == dbRestored)
                        {
                            // During a MAS restore the partner is marked for resync when the
                            // table's schema differs. The finally block sets the mark back to
                            // false.
                            SetNeedsReSync(masterDbConnection, SyncSchemaManagement.HasSchemaDifferences(cih.SchemaTableName), null);
                        }

                        // get table keys for both the master DB and the server DB
                        var masterDbTableKeys = GetTableKeys(masterDbConnection, cih, backupDate);
                        var dbServerTableKeys = GetTableKeys(dbConnection, cih, backupDate);

                        // Tables with a partition id, or tables that get special handling, are
                        // reconciled key by key: missing rows are copied and extra partner rows
                        // are deleted. Other tables go through RestoreLinkTable. Steps that return
                        // true ask for a retry, and their results are OR-ed together.
                        if (HasPartitionId(cih) || TableIsSpeciallyHandled(cih))
                        {
                            retryTable |= CopyMissingItemsFromRestoredDBToPartner(dbServerTableKeys, masterDbTableKeys, dbConnection, masterDbConnection, cih, false);
                            DeleteFromPartnerIfNotInRestored(dbServerTableKeys, masterDbTableKeys, masterDbConnection, cih);
                        }
                        else
                        {
                            retryTable |= RestoreLinkTable(dbServerTableKeys, masterDbTableKeys, dbConnection, masterDbConnection, cih);
                        }
                        // Changes in the restored database are copied to the partner whichever
                        // branch ran.
                        retryTable |= CopyRestoredChangesToPartner(backupDate, dbConnection, masterDbConnection, cih);
                    }
                    catch (Exception e)
                    {
                        // A failure on one table is traced and swallowed. The loop moves on, and
                        // the table is removed unless a retry was requested before the failure.
                        if (DBFixupTrace.TraceError)
                        {
                            Trace.WriteLine(string.Format("Error occurred while trying to fix up restore inconsistencies in {0}.{1}.  ({2})", schemaName, tableName, e));
                        }
                    }
                    finally
                    {
                        if (RestoredDBSource.MAS == dbRestored)
                        {
                            // The resync mark is cleared even when processing throws.
                            SetNeedsReSync(masterDbConnection, false, null);
                        }
                        if (dbConnection != null)
                            dbConnection.Close();
                        if (masterDbConnection != null)
                            masterDbConnection.Close();
                    }
                    // A table leaves the list when it needs no retry or its Retry count has
                    // reached two; otherwise Retry grows by one and the table runs again next
                    // pass. Example: starting from Retry 0, a table that always asks for a retry
                    // runs at 0, 1 and 2, then is removed.
                    if (!retryTable || t.Retry >= 2)
                        tableList.Remove(t);
                    else
                        t.Retry++;
                }
            }

            // Elapsed time uses local wall-clock DateTime.Now for both ends.
            var timeStop = DateTime.Now;
            if (DBFixupTrace.TraceInfo)
            {
                Trace.WriteLine(string.Format("FixDBsAfterRestore end at {0}, elapsed time={1}, mode: {2}",
                    timeStop.ToString(CultureInfo.InvariantCulture), (timeStop - timeStart).ToString(),
                    Enum.GetName(typeof(RestoredDBSource), dbRestored)));
            }
        }

        #endregion

        #endregion Methods
    }
}
