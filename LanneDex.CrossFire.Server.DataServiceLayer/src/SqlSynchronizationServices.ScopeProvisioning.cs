using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using Microsoft.Synchronization.Data.SqlServer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Server.DataServiceLayer.Properties;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using LanneDex.SqlTools.SqlSyncProvisionHelper;

    /// <summary>
    /// A class for handling the providing the server side database with
    /// synchronization metadata and tables and performing synch operations.
    /// </summary>
    internal partial class SqlSynchronizationServices : ISynchronizationAbstraction, IDisposable
    {
        #region Public methods

        /// <summary>
        /// This method lists unsorted types and assigns them to scope
        /// </summary>
        internal void SortUnsortedTypes()
        {
            if (SynchronizationServices.TraceSwitch.TraceVerbose)
                Trace.WriteLine("Sorting unsorted types");

            if (_unsortedScope.ScopeTables.Count == 0)
                return;

            var displayTime = DateTime.Now;

            // Sort the unsorted tables by schema table name
            var tables = _unsortedScope.ScopeTables.OrderBy(t => t.SchemaTableName);

            foreach (var curTable in tables)
            {
                // Keep the user informed
                SynchronizationServices.KeepUserInformed(ref displayTime, Resource.SYNC_PROV_BEPATIENT);

                // Determine which scope to add this table to
                var classInfo = SqlScopeUtilities.GetClassInfoForNamedType(curTable.TypeRepresented);

                // Tables with no class information or no foreign keys are left for the second pass
                // below, which gives each one a scope of its own.
                if (null != classInfo && 0 != classInfo.ProviderGrammar.ForeignKeys.Count)
                {
                    try
                    {
                        // Ignore the foreign keys to a partition table (SchemaTable ends with Partition)
                        var fkeys = classInfo.ProviderGrammar.ForeignKeys.Where(c => !(c.GetForeignSchemaTableName().EndsWith(Partition, StringComparison.OrdinalIgnoreCase))).ToList();
                        
                        var scope = FindOrCreateScope(curTable, classInfo, fkeys);
                        // The query is deferred and reads CurrentlyUnsorted as it goes, so tables
                        // already moved by an earlier pass of the outer loop are skipped.
                        var referenced = _unsortedScope.ScopeTables.Where(t => t.CurrentlyUnsorted);

                        // Check that there are still some unprovisoned unsorted tables (Any one of these can only be ones referenced and not referencing
                        // With a filtered scope no referenced table apply to the scope)
                        referenced = referenced.Where(t => !t.SchemaTableName.EndsWith(Partition, StringComparison.OrdinalIgnoreCase)
                                                           && fkeys.Any(f => t.SchemaTableName.Equals(f.GetForeignSchemaTableName(), StringComparison.OrdinalIgnoreCase)));

                        foreach (var table in referenced)
                        {
                            table.TableNeedsProvisioning = true;
                            scope.ScopeTables.Add(table);
                            table.CurrentlyUnsorted = false;
                        }
                    }
                    catch (Exception caught)
                    {
                        ErrorLogger.WriteLogEntry(caught, EventLogEntryType.Error);
                        this._status = AppServerProvisioningStatus.ErrorsOccurred;
                    }
                }

            }

            // Now go through the unsorted list and grab what we haven't yet matched
            foreach (var curTable in _unsortedScope.ScopeTables.Where(t => t.CurrentlyUnsorted))
            {
                SynchronizationServices.KeepUserInformed(ref displayTime, Resource.SYNC_PROV_BEPATIENT);

                // This check is needed because the loop body sets CurrentlyUnsorted to false on
                // other tables that the deferred enumeration may still yield.
                if (curTable.CurrentlyUnsorted)
                {
                    try
                    {
                        var scope = DataServiceEngine.Instance.Create(typeof(SynchronizationScope).FullName) as SynchronizationScope;
                        scope.ScopeName = SqlScopeUtilities.CreateScopeName(curTable.SchemaName, curTable.TableName);
                        curTable.TableNeedsProvisioning = true;
                        scope.ScopeTables.Add(curTable);
                        curTable.CurrentlyUnsorted = false;
                        var table = curTable;
                        // This picks up further unsorted entries with the same schema table name,
                        // so duplicate registrations of one table end up in a single scope rather
                        // than in several.
                        var referenced = _unsortedScope.ScopeTables.Where(t => t.CurrentlyUnsorted
                                                                            && t.SchemaTableName.Equals(table.SchemaTableName, StringComparison.OrdinalIgnoreCase)
                                                                            && !t.SchemaTableName.EndsWith(Partition, StringComparison.OrdinalIgnoreCase));
                        foreach (var refTable in referenced)
                        {
                            scope.ScopeTables.Add(refTable);
                            refTable.CurrentlyUnsorted = false;
                        }
                        ScopeContents.AddScope(scope);
                    }
                    catch (Exception caught)
                    {
                        ErrorLogger.WriteLogEntry(caught, EventLogEntryType.Error);
                        this._status = AppServerProvisioningStatus.ErrorsOccurred;
                    }
                }

            }
            // Every table has been moved to a real scope or was left out after an error; clearing
            // stops the next call from sorting them again.
            _unsortedScope.ScopeTables.Clear();
        }


        /// <summary>
        /// Go through the scopes and provision any that are needed
        /// </summary>
        internal void ProvisionDatabaseScopes()
        {
            var displayTime = DateTime.Now;
            // Scopes with no tables are skipped because SortScope and the error message in
            // ProvisionScopeToDatabase both read ScopeTables[0].
            foreach (var scope in ScopeContents.Scopes.Where(s => s.ScopeTables.Count > 0))
            {
                SynchronizationServices.KeepUserInformed(ref displayTime, Resource.SYNC_PROV_BEPATIENT);

                ProvisionScopeToDatabase(scope);
            }
        }

        /// <summary>
        /// Attempt to provision a scope to the database.  This involves enabling
        /// the scope columns for synchronization and adding the scope to the database
        /// </summary>
        /// <param name="scope"></param>
        private void ProvisionScopeToDatabase(SynchronizationScope scope)
        {
            SqlConnection conn;
            try
            {
                // Scopes that do not need provisioning are passed over without opening a
                // connection.
                if (scope.ScopeNeedsProvisioning)
                {
                    if (SynchronizationServices.TraceSwitch.TraceVerbose)
                        Trace.WriteLine(String.Format("Provisioning scope '{0}' to the database", scope.ScopeName));

                    // Sorting comes before provisioning so that tables are provisioned in
                    // dependency order.
                    SortScope(scope);

                    // Setup the connection to the database
                    var classInfo = SqlScopeUtilities.GetFirstClassInfoHolder(scope);

                    if (classInfo == null)
                    {
                        // The message names the type of the first table, because that is the table
                        // used to look up the connection string.
                        throw new NullReferenceException(string.Format(Resource.SYNC_NULL_CLASSINFO, scope.ScopeTables[0].TypeRepresented));
                    }

                    conn = new SqlConnection(classInfo.ConnectionString);
                    conn.Open();

                    try
                    {
                        ProvisionDatabase(conn, scope);
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }
            catch (Exception caught)
            {
                this._status = AppServerProvisioningStatus.ErrorsOccurred;
                var msg = string.Format(Resource.SYNC_PROV_FAILED, scope.ScopeName, caught);
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(msg);
                }
                ErrorLogger.WriteLogEntry(msg, EventLogEntryType.Error);
            }

        }


         /// <summary>
        /// Remove all metadata provisioned for synchronization
        /// </summary>
        public void RemoveAllMetaData()
        {
            if (SynchronizationServices.TraceSwitch.TraceVerbose)
                Trace.WriteLine("Deprovisioning all sync information on the server");
            foreach (var currScope in ScopeContents.Scopes)
            {
                ClassInfoHolder cih = null;
                // The first table that resolves to class information supplies the connection
                // string for the whole scope.
                foreach (var table in currScope.ScopeTables)
                {
                    cih = SqlScopeUtilities.GetClassInfoForNamedType(table.TypeRepresented);
                    if (null != cih)
                        break;
                }
                if (null != cih)
                {
                    using (var coon = new SqlConnection(cih.ConnectionString))
                    {
                        coon.Open();
                        var deprov = new SqlSyncScopeDeprovisioning(coon)
                                         {
                                             CommandTimeout = _syncProvisionTimeout,
                                             ObjectSchema = "Sync"
                                         };

                        try
                        {
                            // DeprovisionStore removes the sync store in the "Sync" schema in one
                            // call; on success the break leaves the scope loop, skipping the
                            // per-table cleanup and every other scope.
                            deprov.DeprovisionStore();
                            break;
                        }
                        catch (Exception caught)
                        {
                            if (SynchronizationServices.TraceSwitch.TraceError)
                            {
                                Trace.WriteLine(String.Format("Error removing all metadata:  {0}", caught));
                            }                    
                        }

                        // Go through all the classes with the same connection string as this class.
                        var currentClass = cih;
                        var otherClasses = DataServiceEngine.Instance.ClassInfoMap.Where(c => string.Compare(c.ConnectionString, currentClass.ConnectionString, StringComparison.OrdinalIgnoreCase) == 0).ToArray();

                        if (otherClasses.Length > 0)
                        {
                            // Deprovision each of the other classes
                            foreach (var holder in otherClasses)
                            {
                                try
                                {
                                    SqlScopeUtilities.RemoveTableMetadata(coon, holder, true);
                                }
                                catch (Exception caughtSql)
                                {
                                    if (SynchronizationServices.TraceSwitch.TraceError)
                                    {
                                        Trace.WriteLine(String.Format("Synchronization remove Metadata error for table {0}.{1}.  {2}",
                                                                      holder.SchemaName, holder.SyncTable,
                                                                      caughtSql));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Delete contents of scope table
            ScopeContents.DeleteAll();
        }

        /// <summary>
        /// Reprovision the scope with a provided update.  Clean out any old triggers and use
        /// an alternative name for the scope while it is being re-provisioned.
        /// </summary>
        /// <param name="cih">Updated entry from database provider grammar</param>
        public void ReProvisionClass(ClassInfoHolder cih)
        {
            if (null == cih)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                    Trace.WriteLine("Synchronization re-provisioning error no class given");
                return;
            }
            try
            {
                // The lock keeps other users of ScopeContents that lock on it out while the scope
                // is renamed, re-added and removed again.
                lock (ScopeContents)
                {
                    var scope = GetScopeForClass(cih);
                    // The link table entry is removed before the null scope check, so it is
                    // dropped even when the scope cannot be found.
                    LinkTableRemove(cih.SyncTable);
                    if (null == scope)
                        throw new Exception("Could not find scope");

                    // Assume that nothing else modifies scopes on the server when attempting to re-provision

                    // Force through the update scenario

                    // Wait for any sync partner connection to be dropped so that no connection attempts will
                    // be made with the server.
                    using (SynchronizationServices.WaitForPartner())
                    {          
                        // Remove the stored procedures and User Defined Types and clean up any currently provisioned triggers.
                        using (var conn = new SqlConnection(cih.ConnectionString))
                        {
                            conn.Open();

                            SqlScopeUtilities.RemoveStoredProcs(conn, cih.SchemaName, cih.SyncTable);
                            SqlScopeUtilities.RemoveUserDefinedTableTypes(conn, cih.SchemaName, cih.SyncTable);
                        }

                        // Mark scope for re-provision
                        var table = scope.ScopeTables.FirstOrDefault(t => t.TypeRepresented.Equals(cih.ObjectType.FullName, StringComparison.OrdinalIgnoreCase));
                        if (null == table)
                            throw new Exception("Could not find table");

                        table.TableNeedsProvisioning = true;

                        // Change Name
                        var currentScopeName = scope.ScopeName;
                        // Example: scope "Dbo_Alarm" is provisioned again as "Dbo_Alarm_REPROV",
                        // so the new metadata can be built without colliding with the live scope
                        // name.
                        var reProvScopeName = currentScopeName + "_REPROV";
                        scope.ScopeName = reProvScopeName;

                        ScopeContents.AddScope(scope);
                        ProvisionScopeToDatabase(scope);

                        // The _REPROV name is in the list only if provisioning put it there under
                        // that name. When present, its config moves to the old name, the temporary
                        // database scope is dropped, and the original name is restored.
                        if (ScopeContents.NamedScopeExists(reProvScopeName))
                        {
                            // Transfer the config string to the new scope and drop the current scope
                            this.TransferScopeConfig(scope, currentScopeName);
                            
                            // Change to current scope name
                            scope.ScopeName = currentScopeName;
                            
                            // Remove from list
                            ScopeContents.Remove(reProvScopeName);
                        }
                    }               
                }
            }
            catch (Exception caughtSqlException)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(String.Format("Synchronization re-provisioning error for class {0}.  {1}", cih.ObjectType.FullName, caughtSqlException));                    
                }
            }
        }

        /// <summary>
        /// Reprovision the scope with a provided update to the UDFs used in client side filtering.
        /// </summary>
        /// <param name="cih">Updated entry from database provider grammar</param>
        public void ReProvisionUDFClass(ClassInfoHolder cih)
        {
            if (null == cih)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                    Trace.WriteLine("Synchronization UDF re-provisioning error no class given");
                return;
            }

            SqlConnection conn = null;
            String currentStatement = null;
            try
            {
                var scope = GetScopeForClass(cih);
                if (null == scope)
                    throw new Exception("Could not find scope");

                var udfColumns = new List<UDFColumn>();
                foreach (var prop in cih.ProperyMap.Values)
                {
                    // The grammar returns a bracketed type such as "[decimal](18,2)"; removing the
                    // leading bracket and cutting at the first ']' leaves "decimal". A result with
                    // no ']' makes IndexOf return -1 and Substring throw.
                    var dbTypeName = SqlServerGrammar.sqlDbType(prop.DbType, 0, 0).Substring(1);
                    dbTypeName = dbTypeName.Substring(0, dbTypeName.IndexOf(']'));
                    var udfCol = new UDFColumn(prop.SourceColumn,
                                               dbTypeName,
                                               DbType.Decimal == prop.DbType ? prop.Scale : prop.Size,
                                               prop.Nullable);
                    udfColumns.Add(udfCol);
                }
                var udfScripts = SqlProcModifier.GenerateUDFUpdateSqlScripts(cih.Table, cih.SchemaName, scope.ScopeName, udfColumns, cih.ConnectionString);

                // Wait for any sync partner connection to be dropped so that no connection attempts will
                // be made with the server.
                using (SynchronizationServices.WaitForPartner())
                {
                    // Remove the stored procedures and User Defined Types and clean up any currently provisioned triggers.
                    conn = new SqlConnection(cih.ConnectionString);
                    conn.Open();
                    // The old procedures and table types are removed before the new UDF scripts
                    // run, under the partner wait, so no sync session uses them in between.
                    SqlScopeUtilities.RemoveStoredProcs(conn, cih.SchemaName, cih.SyncTable);
                    SqlScopeUtilities.RemoveUserDefinedTableTypes(conn, cih.SchemaName, cih.SyncTable);

                    var cmd = conn.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandTimeout = 50;
                    foreach(var scrpt in udfScripts)
                    {
                        // The statement is kept so that the error trace can show which script
                        // failed.
                        currentStatement = scrpt;
                        // Now execute the stored procedure creation 
                        cmd.CommandText = currentStatement;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception caughtSqlException)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(String.Format("Synchronization UDF re-provisioning error for class {0}.   {1} : {2}", cih.ObjectType.FullName, currentStatement ?? String.Empty, caughtSqlException));                    
                }
            }
            finally
            {
                // conn stays null if the failure happened before the partner wait, so there is
                // nothing to close.
                if (null != conn)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
        }
        #endregion

        #region Internal Properties
        /// <summary>
        /// The rows used when synching data up and bulk loading data down
        /// </summary>
        public static uint SyncBatchSize
        {
            get
            {
                return _syncBatchSize;
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Transfer the scope configiuration to a new scope and drop the current scope.
        /// </summary>
        /// <param name="scope"></param>
        /// <param name="currentScopeName"></param>
        private void TransferScopeConfig(SynchronizationScope scope, string currentScopeName)
        {
            var cih = SqlScopeUtilities.GetFirstClassInfoHolder(scope);

            if (cih == null)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                     Trace.WriteLine(String.Format("Cannot transfer scope config for {0} because the class information could not be loaded", scope.ScopeName));
                }
                return;
            }

            using (var conn = new SqlConnection(cih.ConnectionString))
            {
                // Only SqlException is caught here; other exceptions pass up to the caller.
                try
                {
                    conn.Open();
                    // Move the config string to the new scope and drop the current scope
                    try
                    {
                        var cfgString = ReadConfigurationString(conn, scope.ScopeName);
                        SaveConfigurationString(conn, currentScopeName, cfgString);
                    }
                    finally
                    {
                        // The temporary scope is dropped even when reading or saving the config
                        // fails, so the _REPROV scope does not stay in the database.
                        SqlScopeUtilities.RemoveScope(conn, scope.ScopeName);
                    }
                }
                catch (SqlException caughtSql)
                {
                    if (SynchronizationServices.TraceSwitch.TraceError)
                    {
                        Trace.WriteLine(String.Format("Cannot transfer scope config for {0} because {1}", scope.ScopeName, caughtSql));
                    }
                }
            }
        }

        /// <summary>
        /// Read the configuration string for the dataset from a SQL server.
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="scopeName"></param>
        private static string ReadConfigurationString(SqlConnection conn, string scopeName)
        {
            // Construct the command text
            string cfgString = null;

            try
            {
                // Execute the command
                using (var command = new SqlCommand())
                {
                    command.Connection = conn;
                    command.CommandType = CommandType.Text;
                    // The config row is found through the scope_config_id that scope_info stores
                    // against the scope name; when no row matches, the method returns null.
                    command.CommandText = @"select config_data from Sync.scope_config where config_id = ( select scope_config_id from Sync.scope_info where sync_scope_name=@scopeName)";
                    command.Parameters.AddWithValue("@scopeName", (object)scopeName ?? DBNull.Value);

                    // Read the results
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            cfgString = reader.GetString(0);

                        }
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(String.Format("Cannot read scope config for {0} because {1}", scopeName, sqlEx));
                }
            }

            // Read errors are swallowed, so an empty or null result is the only sign the caller
            // gets that the config was not found.
            if (String.IsNullOrEmpty(cfgString) && SyncOperationTraceSwitch.TraceWarning)
            {
                Trace.WriteLine(String.Format("ConfigurationString is empty for scope: {0}", scopeName));
            }

            return cfgString;
        }

        /// <summary>
        /// Write the configuration string for the dataset from a SQL server.
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="scopeName"></param>
        /// <param name="strConfigInfo"></param>
        private static void SaveConfigurationString(SqlConnection conn, string scopeName, string strConfigInfo)
        {
            // Construct the command text
            try
            {
                using (var command = new SqlCommand())
                {
                    command.Connection = conn;
                    command.CommandType = CommandType.Text;
                    command.CommandText = @"update Sync.scope_config set config_data=@configData where config_id = (select scope_config_id from Sync.scope_info where sync_scope_name=@scopeName)";
                    // A null config string is passed as it is.
                    command.Parameters.AddWithValue("@configData", strConfigInfo);
                    command.Parameters.AddWithValue("@scopeName", (object)scopeName ?? DBNull.Value);
                    command.ExecuteNonQuery();
                }
            }
            catch (SqlException sqlEx)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(String.Format("Cannot save scope config for {0} because {1}", scopeName, sqlEx));
                }
            }
        }

        /// <summary>
        /// Search for an existing scope that incorporates this table
        /// with the same connection string, search only for scope names for
        /// table or table with fk chain.  If no scope exists
        /// create a new scope.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="classInfo"></param>
        /// <param name="fkeys"></param>
        /// <returns></returns>
        private static SynchronizationScope FindOrCreateScope(SynchronizationTable table, ClassInfoHolder classInfo, List<ForeignKey> fkeys)
        {
            if (SynchronizationServices.TraceSwitch.TraceVerbose)
                Trace.WriteLine(String.Format("Looking for SynchronizationScope for table {0}", table.TableName));

            var existingScopes = new List<SynchronizationScope>();
            var existingScopeNames = new List<string>();

            // Search the scopes looking for a match based on the Table name
            var scope = ScopeContents.GetScopeForTable(table.SchemaName, table.TableName, table.TypeRepresented);
            // A scope found by table name is put first, so it becomes the one that survives any
            // merge.
            if (null != scope)
            {
                existingScopeNames.Add(scope.ScopeName);
                existingScopes.Add(scope);
            }

            // Look for an existing scope with this scope name (could have been created somewhere else for some other reason like a reference)
            var scopeName = SqlScopeUtilities.CreateScopeName(classInfo);
            if (ScopeContents.NamedScopeExists(scopeName))
            {
                scope = ScopeContents[scopeName];
                // The table-name search may already have found this same scope; the check keeps it
                // from being counted twice, which would trigger a merge of a scope into itself.
                if (!existingScopes.Contains(scope))
                {
                    existingScopes.Add(scope);
                    existingScopeNames.Add(scopeName);
                }
            }

            // Search the scopes looking for a match based on the foreign key references
            for (var ndx = fkeys.Count - 1; ndx >= 0; ndx--)
            {
                var fk = fkeys[ndx];
                scope = ScopeContents.GetScopeForForeignKeyTable(fk);
                // Matching on scope name rather than the object avoids adding the same scope twice
                // when two foreign keys point into it.
                if (null != scope && !existingScopeNames.Contains(scope.ScopeName))
                {
                    existingScopes.Add(scope);
                    existingScopeNames.Add(scope.ScopeName);
                    fkeys.RemoveAt(ndx);
                }
            }

            // Any scopes left may need to be merged...
            if (existingScopes.Count > 1)
            {
                // Need to merge to one, favor the first found
                var origScope = existingScopes[0];
                // Merging runs from the end down to index 1 so the first scope found (table-name
                // match, then scope-name match, then foreign-key matches) survives and absorbs the
                // others; each absorbed scope is then removed from ScopeContents by name.
                for (var ndx = existingScopes.Count - 1; ndx >= 1; ndx--)
                {
                    var extraScope = existingScopes[ndx];
                    foreach (var scopeTable in extraScope.ScopeTables)
                    {
                        origScope.ScopeTables.Add(scopeTable);
                    }
                    ScopeContents.Remove(extraScope.ScopeName);
                }
            }

            if (existingScopes.Count > 0)
            {
                scope = existingScopes[0];
                table.TableNeedsProvisioning = true;
                // Tables from the merged scopes were already appended to the first scope, so this
                // table lands after them; SortScope reorders the whole list before provisioning,
                // so this order is not what reaches the database.
                scope.ScopeTables.Add(table);
                table.CurrentlyUnsorted = false;
            }
            else
            {
                scope = DataServiceEngine.Instance.Create(typeof(SynchronizationScope).FullName) as SynchronizationScope;
                table.TableNeedsProvisioning = true;
                scope.ScopeName = scopeName;
                scope.ScopeTables.Add(table);
                table.CurrentlyUnsorted = false;
                ScopeContents.AddScope(scope);
            }

            if (SynchronizationServices.TraceSwitch.TraceVerbose)
                Trace.WriteLine(String.Format("returning scope '{0}'", scope.ScopeName));

            return scope;
        }

        /// <summary>
        /// Sort the tables in the scope by ASCENDING order dependancy for provisioning.
        /// If registered with custom provisioning definer which defines scope, UseSupportedTypesOrderForScope is used
        /// else database foreign keys are used
        /// </summary>
        /// <param name="scope"></param>
        private static void SortScope(SynchronizationScope scope)
        {
            ISyncCustomProvisioningDefinerWithOrder _customProvisioningDefinerWithOrder = null;
            // Only the first table's type chooses between custom ordering and foreign key
            // ordering; this needs at least one table in the scope.
            if (CustomProvisioningDefinerDictionary.ContainsKey(scope.ScopeTables[0].TypeRepresented))
            {
                _customProvisioningDefinerWithOrder = CustomProvisioningDefinerDictionary[scope.ScopeTables[0].TypeRepresented] as
                                                      ISyncCustomProvisioningDefinerWithOrder;             
            }
            if (_customProvisioningDefinerWithOrder != null && _customProvisioningDefinerWithOrder.UseSupportedTypesOrderForScope)
            {
                // Use CustomProvisioningDefiner to setup order
                var sortedTypes = new List<string>(_customProvisioningDefinerWithOrder.SupportedTypes);
                // Types not listed get IndexOf -1 and sort ahead of all listed types; OrderBy is
                // stable, so tied tables keep their current order.
                var tables = scope.ScopeTables.OrderBy(t => sortedTypes.IndexOf(t.TypeRepresented)).ToList();
                scope.ScopeTables.Clear();
                scope.ScopeTables.AddRange(tables);
            }
            else
            {
                // Use foreign key to setup order
                SortScopeByForeignKeys(scope);
            }
        }

        #endregion

    }
}
