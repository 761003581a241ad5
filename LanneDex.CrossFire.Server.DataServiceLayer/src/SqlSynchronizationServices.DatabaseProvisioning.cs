/*
 * Provisions a SQL Server database for one synchronization scope. The scope's tables are first
 * ordered so that referenced tables come before the tables that reference them. Each surviving
 * table then gets a column list and a table description, and the Sync Framework provisioning
 * object creates tracking tables, triggers and procedures in the Sync schema. ProvisionDatabase
 * drives the work and stores the scope description and the provisioning object in instance
 * members; ApplyProvisioning, SetProvisioningOptions and AddFilteringInformation read those
 * members, so they only work while ProvisionDatabase is running. Tables drop out of the scope when
 * they yield no sync columns, their description can't be read or filtering rejects them, and a
 * scope left empty or failing is removed from ScopeContents. Defining TRACE keeps the
 * Trace.WriteLine calls compiled, since those methods are conditional on that symbol.
 */
#define TRACE

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using Microsoft.Synchronization;
    using Microsoft.Synchronization.Data;
    using Microsoft.Synchronization.Data.SqlServer;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Linq;
    using LanneDex.CrossFire.Server.DataServiceLayer.Properties;

    /// <summary>
    /// This impelmentation is specific to SQL Server
    /// </summary>
    internal partial class SqlSynchronizationServices : ISynchronizationAbstraction, IDisposable
    {
        /// <summary>
        /// Reorders scope.ScopeTables in place by a topological sort over foreign keys, so each
        /// table comes after the in-scope tables it references. Entries whose type can't be found
        /// are dropped, and a cycle among the rest throws. For example, if C references B and B
        /// references nothing, B is placed first and its count falls to zero, and C is then placed
        /// after it.
        /// </summary>
        private static void SortScopeByForeignKeys(SynchronizationScope scope)
        {
            // Keyed by the index each table will have once unresolvable entries are removed; the
            // value lists the schema-qualified tables that table references.
            var noForeignKeysDependencies = new Dictionary<int, List<string>>();
            // Counts how many unplaced scope entries map to each table name. A dependency counts
            // as met once its count reaches zero, so a table shared by several entries is met only
            // after all of them are placed.
            var tableAppearanceInScopeCounts = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            var tablesToRemove = new List<SynchronizationTable>();

            // Make multiple lists.  Each item in each list has a table and the tables it depends on.  
            foreach (var synctable in scope.ScopeTables)
            {
                var type = DataServiceEngine.Instance.FindTypeWithUDF(synctable.TypeRepresented);
                if (type == null)
                {
                    if (SynchronizationServices.TraceSwitch.TraceWarning)
                    {
                        Trace.WriteLine($"SYNC: SortScopeByForeignKeys: could not find type for {synctable.TypeRepresented}. proceeding anyway");
                    }

                    // Removal waits until after the loop, since the collection is still being
                    // enumerated here.
                    tablesToRemove.Add(synctable);
                    continue;
                }

                if (!tableAppearanceInScopeCounts.ContainsKey(synctable.SchemaTableName))
                {
                    tableAppearanceInScopeCounts.Add(synctable.SchemaTableName, 0);
                }

                tableAppearanceInScopeCounts[synctable.SchemaTableName]++;

                var classInfo = DataServiceEngine.Instance.GetClassInfo(type);

                if (classInfo == null)
                {
                    throw new NullReferenceException(string.Format(Resource.SYNC_NULL_CLASSINFO, synctable.TypeRepresented));
                }

                // Self-references and references to tables whose name ends with Partition are
                // ignored, so they never hold a table back in the sort.
                var foreignKeys = classInfo.ProviderGrammar.ForeignKeys.Where(t =>
                    !t.GetForeignSchemaTableName().Equals(t.GetLocalSchemaTableName(), StringComparison.OrdinalIgnoreCase)
                    && !t.GetForeignSchemaTableName().EndsWith(Partition, StringComparison.OrdinalIgnoreCase));

                var dependents = foreignKeys.Select(fk => $"{fk.ForeignSchema}.{fk.ForeignTable}").ToList();

                // Subtracting the number of entries dropped so far gives the index after removal:
                // with entries X (unknown type), Y and Z, Y is stored under 0 and Z under 1.
                noForeignKeysDependencies.Add(scope.ScopeTables.IndexOf(synctable) - tablesToRemove.Count, dependents);
            }

            foreach (var table in tablesToRemove)
            {
                scope.ScopeTables.Remove(table);
            }

            // prepare for a topological sort
            var ordinalsToRemove = new List<int>();
            // Tables with no references are placed first; ordinalsToRemove also serves as the
            // output order of the sort.
            foreach (var kvp in noForeignKeysDependencies)
            {
                if ((kvp.Value == null) || kvp.Value.Count == 0)
                {
                    ordinalsToRemove.Add(kvp.Key);
                    tableAppearanceInScopeCounts[scope.ScopeTables[kvp.Key].SchemaTableName]--;
                }
            }

            foreach (var i in ordinalsToRemove)
            {
                noForeignKeysDependencies.Remove(i);
            }

            // Each pass places every table whose referenced tables are outside the scope or
            // already placed; a pass that places nothing means a cycle, which is reported with the
            // scope name.
            while (noForeignKeysDependencies.Count > 0)
            {
                var tableCount = noForeignKeysDependencies.Count;
                var countBeforePass = tableCount;
                for (var i = 0; i < tableCount; i++)
                {
                    var pair = noForeignKeysDependencies.ElementAt(i);
                    var allDependentsAreAdded = pair.Value.All(dependent =>
                        !tableAppearanceInScopeCounts.ContainsKey(dependent) || !(tableAppearanceInScopeCounts[dependent] > 0));

                    if (allDependentsAreAdded)
                    {
                        ordinalsToRemove.Add(pair.Key);
                        tableAppearanceInScopeCounts[scope.ScopeTables[pair.Key].SchemaTableName]--;
                        noForeignKeysDependencies.Remove(pair.Key);
                        --tableCount;
                    }
                }

                // tableCount only drops when a table is placed, so if it still equals its value at
                // the start of the pass, no progress was made.
                if (tableCount == countBeforePass)
                {
                    throw new ApplicationException(string.Format(Resource.SYNC_PROV_FKLOOP, scope.ScopeName));
                }
            }

            // Connect the now sorted tables.
            var scopeTables = ordinalsToRemove.Select(key => scope.ScopeTables[key]).ToList();

            // The projection was materialized before this clear, because the ordinals index the
            // list being cleared.
            scope.ScopeTables.Clear();
            scope.ScopeTables.AddRange(scopeTables);
        }

        /// <summary>
        /// Builds the scope description table by table, merging the columns of classes that share a
        /// table and reading each table's description from the connection, and then provisions the
        /// surviving tables. Tables are removed from scope.ScopeTables as they fail, and the scope
        /// is removed from ScopeContents when none survive or when provisioning throws.
        /// </summary>
        private void ProvisionDatabase(SqlConnection connection, SynchronizationScope scope)
        {
            try
            {
                // Table names already handled; a table represented by several classes is described
                // only once.
                var syncedSchemas = new List<string>();

                if (SynchronizationServices.TraceSwitch.TraceVerbose)
                {
                    Trace.WriteLine(string.Format("Synchronization - provisioning scope {0}", scope.ScopeName));
                }

                // Kept on the instance because the provisioning object created further down is
                // built from it.
                ScopeDescription = new DbSyncScopeDescription(scope.ScopeName);

                // Create a list for the 'info' tables that don't have persistent properties
                var infoTables = new List<SynchronizationTable>();

                // Iterates over a copy because tables are removed from scope.ScopeTables inside
                // the loop.
                foreach (var table in scope.ScopeTables.ToArray())
                {
                    if (syncedSchemas.Contains(table.SchemaTableName, StringComparer.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    var classInfo = SqlScopeUtilities.GetClassInfoForNamedType(table.TypeRepresented) ?? throw new NullReferenceException(string.Format(Resource.SYNC_NULL_CLASSINFO, table.TypeRepresented));

                    // Classes without their own persistent class attribute are held back. Their
                    // columns are used only if a persistent class reached later maps to the same
                    // table; otherwise they are removed after the loop.
                    if (!classInfo.OwnsPersistentClassAttribute)
                    {
                        infoTables.Add(table);
                        continue;
                    }

                    // Make sure the table is being synced if any one of the classes that it represents is being synced
                    var columns = GetSyncColumns(classInfo, out var syncTable);

                    // Check if other sync tables I'm currently scoping share the exact same table name.
                    // If so then add their columns.
                    var moreProperties = scope.ScopeTables.Where(t => t.SchemaTableName.Equals(table.SchemaTableName, StringComparison.OrdinalIgnoreCase) && (t.TypeRepresented != table.TypeRepresented)).ToList();
                    // The first query already covers every other entry for the table, info classes
                    // included, so an entry can appear twice; AddSyncColumns skips columns already
                    // present, so the repeat adds nothing.
                    moreProperties.AddRange(infoTables.Where(t => t.SchemaTableName.Equals(table.SchemaTableName, StringComparison.OrdinalIgnoreCase) && (t.TypeRepresented != table.TypeRepresented)).ToArray());

                    foreach (var t in moreProperties)
                    {
                        var tClassInfo = SqlScopeUtilities.GetClassInfoForNamedType(t.TypeRepresented) ?? throw new NullReferenceException(string.Format(Resource.SYNC_NULL_CLASSINFO, t.TypeRepresented));
                        AddSyncColumns(tClassInfo, columns, ref syncTable);

                        // Once any entry for the table has a reason to sync, syncTable stays true,
                        // because AddSyncColumns only ORs into it.
                        if (!syncTable)
                        {
                            continue;
                        }

                        // Marks the shared table as handled so later entries for it are skipped at
                        // the top of the loop, and keeps this info entry in the scope instead of
                        // removing it after the loop.
                        syncedSchemas.Add(t.SchemaTableName);

                        if (infoTables.Contains(t))
                        {
                            infoTables.Remove(t);
                        }
                    }

                    if (!syncTable)
                    {
                        if (SynchronizationServices.TraceSwitch.TraceWarning)
                        {
                            Trace.WriteLine(string.Format("{0} is being skipped during provisioning and will not be synchronized because it has no auditable columns", table.TableName));
                        }

                        // The table is dropped but not recorded in syncedSchemas, so another entry
                        // for the same table later in the loop gets its own attempt.
                        scope.ScopeTables.Remove(table);
                        continue;
                    }

                    try
                    {
                        // Sorted again because AddSyncColumns appends merged columns after the
                        // already sorted list.
                        columns = new Collection<string>(columns.OrderBy(c => c).ToList());
                        var desc = SqlSyncDescriptionBuilder.GetDescriptionForTable(table.SchemaTableName, columns, connection);

                        // The SqlSyncDescriptionBuilder does not add foreign keys to
                        // the primary key, so the PK tracking table constraint ends
                        // up not being unique, so query optimization of addition DB
                        // operations kill performance.   
                        if (!desc.PkColumns.Any() && classInfo.PrimaryKeys.Length != 0)
                        {
                            // Only applied when the builder found no key columns at all, so any
                            // keys it did find are left unchanged.
                            foreach (var pk in classInfo.PrimaryKeys)
                            {
                                desc.Columns[pk].IsPrimaryKey = true;
                            }
                        }

                        ScopeDescription.Tables.Add(desc);
                        syncedSchemas.Add(table.SchemaTableName);
                    }
                    catch (DbSchemaException ex)
                    {
                        if (SynchronizationServices.TraceSwitch.TraceError)
                        {
                            Trace.WriteLine(string.Format("{0} is being skipped during provisioning and will not be synchronized because an error occurred attempting to read its description:  {1}", table.TableName, ex));
                        }

                        // The table is skipped rather than failing the whole scope, and the status
                        // records that provisioning finished with warnings.
                        _status = AppServerProvisioningStatus.WarningsOccurred;
                        scope.ScopeTables.Remove(table);
                    }
                }

                // Remove infoTables
                foreach (var table in infoTables)
                {
                    // Info classes that never joined a persistent table are not provisioned.
                    scope.ScopeTables.Remove(table);
                }

                if (scope.ScopeTables.Count == 0)
                {
                    // A scope with no tables left is dropped from ScopeContents and nothing is
                    // applied.
                    ScopeContents.Remove(scope.ScopeName);
                    return;
                }

                try
                {
                    // Tracking objects for this scope are created in the Sync schema.
                    ScopeProvisioning = new SqlSyncScopeProvisioning(connection, ScopeDescription) { ObjectSchema = "Sync" };
                    foreach (var table in ScopeProvisioning.Tables)
                    {
                        // Matches the unquoted local name exactly, case included, and gives each
                        // matched table's generated objects its schema name as prefix.
                        var syncTable = scope.ScopeTables.FirstOrDefault(t => t.SchemaTableName == table.UnquotedLocalName);

                        if (syncTable != null)
                        {
                            table.ObjectPrefix = syncTable.SchemaName;
                        }
                    }

                    // Walks backwards so removing an entry doesn't shift the entries still to be
                    // visited.
                    for (var i = scope.ScopeTables.Count - 1; i >= 0; i--)
                    {
                        var table = scope.ScopeTables[i];
                        var ci = SqlScopeUtilities.GetClassInfoForNamedType(table.TypeRepresented) ?? throw new NullReferenceException(string.Format(Resource.SYNC_NULL_CLASSINFO, table.TypeRepresented));

                        if (SynchronizationServices.TraceSwitch.TraceVerbose)
                        {
                            Trace.WriteLine(string.Format("Synchronization - provisioning table {0}", table.TableName));
                        }

                        // VariableSpecialPropertiesAttribute types cannot be synchronized
                        if (!AddFilteringInformation(ci))
                        {
                            scope.ScopeTables.Remove(table);
                        }
                    }

                    if (scope.ScopeTables.Count != 0)
                    {
                        // ApplyProvisioning reads ScopeProvisioning, which is only set during this
                        // method.
                        ApplyProvisioning(connection, scope);
                    }
                    else
                    {
                        ScopeContents.Remove(scope.ScopeName);
                    }
                }
                catch (Exception)
                {
                    // Any failure, including one from ApplyProvisioning, drops the scope from
                    // ScopeContents before rethrowing.
                    ScopeContents.Remove(scope.ScopeName);
                    throw;
                }
            }
            finally
            {
                // Cleared on every exit, so the provisioning object never outlives this call.
                ScopeProvisioning = null;
            }
        }

        /// <summary>
        /// Returns the text from the next '-- BEGIN Update Trigger' marker at or after start up to
        /// the line break after the following 'END Update Trigger' marker, without the line break.
        /// Returns null when no begin marker remains.
        /// </summary>
        private static string FindNextTrigger(string s, int start)
        {
            var markerStart = s.IndexOf("-- BEGIN Update Trigger", start, StringComparison.OrdinalIgnoreCase);
            if (markerStart >= 0)
            {
                var end = s.IndexOf("END Update Trigger", markerStart, StringComparison.OrdinalIgnoreCase);
                end = s.IndexOf('\n', end);
                return s.Substring(markerStart, end - markerStart);
            }

            return null;
        }

        /// <summary>
        /// Rewrites each marked update trigger block in a generated script through
        /// FixOneUpdateTrigger and returns the changed script.
        /// </summary>
        private static string FixUpdateTriggerProvisioning(string s)
        {
            var start = 0;
            var trigger = FindNextTrigger(s, start);
            while (trigger != null)
            {
                var fixedTrigger = FixOneUpdateTrigger(trigger);
                // Replace substitutes every identical occurrence of the block, not only the one
                // found.
                s = s.Replace(trigger, fixedTrigger);
                // Resumes the search after the rewritten block; the rewritten block still holds
                // the begin marker, so without this step it would be found and patched again.
                start = s.IndexOf(fixedTrigger, start, StringComparison.OrdinalIgnoreCase);
                start += fixedTrigger.Length;
                trigger = FindNextTrigger(s, start);
            }

            return s;
        }

        /// <summary>
        /// Wraps the trigger body in BEGIN ... END. After FOR UPDATE AS it inserts BEGIN, turns off
        /// row-count messages and returns early when the trigger run function yields 0; END is
        /// placed before each GO line inside the block. Both replacements apply to every occurrence
        /// in the block.
        /// </summary>
        private static string FixOneUpdateTrigger(string s)
        {
            // Add a check for sync running and turn off "(n row(s) affected)" messages on updates from trigger
            var fixedTrigger = s.Replace("FOR UPDATE AS", "FOR UPDATE AS\nBEGIN\n  set nocount on;\n  if (acvscore.dbo.fn_GetSyncTriggerRunValue() = 0) return;\n ");
            fixedTrigger = fixedTrigger.Replace("\nGO\n", "\nEND\nGO\n");
            return fixedTrigger;
        }

        /// <summary>
        /// Provisions in two passes. The first uses Create options and only traces its failures;
        /// then the scope's metadata is removed, and a second pass uses CreateOrUseExisting
        /// options, whose failure is traced and rethrown to ProvisionDatabase. Nothing happens when
        /// the scope doesn't need provisioning.
        /// </summary>
        private void ApplyProvisioning(SqlConnection connection, SynchronizationScope scope)
        {
            // Only provision the tables previously missing (use the Sync schema version, if present, to check)
            if (scope.ScopeNeedsProvisioning)
            {
                // Delete the existing tables only (leaving the triggers alone)
                SqlScopeUtilities.RemoveScopeFromDB(connection, scope, false);

                // The timeout set here also holds for the second Apply call.
                ScopeProvisioning.CommandTimeout = _syncProvisionTimeout;

                // Create the tables
                SetProvisioningOptions(true);
                try
                {
                    ScopeProvisioning.Apply();
                }
                catch (Exception e)
                {
                    if (SynchronizationServices.TraceSwitch.TraceError)
                    {
                        Trace.WriteLine(e);
                    }
                }

                // Delete the whole scope
                SqlScopeUtilities.RemoveScope(connection, scope.ScopeName);

                // Create the triggers, stored procedures, etc.
                SetProvisioningOptions(false);
                try
                {
                    ScopeProvisioning.Apply();
                }
                catch (Exception e)
                {
                    if (SynchronizationServices.TraceSwitch.TraceError)
                    {
                        Trace.WriteLine(e);
                    }

                    throw;
                }

                // Make sure all the tables have the 'double hop' fix
                foreach (var t in scope.ScopeTables)
                {
                    // Runs only after the second pass succeeds, for each table still in the scope.
                    DisableDoubleHop(t);
                }
            }
        }

        /// <summary>
        /// Called if scope.ScopeNeedsProvisioning is true.
        /// </summary>
        /// <param name="createTrackingTables">
        /// If true, calling GeneratedSyncScript returns an apply command for the tracking tables.
        /// Otherwise, applying the generated script will delete the tracking table and metadata for it. 
        /// </param>
        private void SetProvisioningOptions(bool createTrackingTables)
        {
            // Procedures, procedures for additional scopes and triggers use Create in the first
            // pass and CreateOrUseExisting in the second; the tracking table and its population
            // always use CreateOrUseExisting.
            this.ScopeProvisioning.SetCreateProceduresDefault(createTrackingTables ? DbSyncCreationOption.Create : DbSyncCreationOption.CreateOrUseExisting);
            this.ScopeProvisioning.SetCreateProceduresForAdditionalScopeDefault(createTrackingTables ? DbSyncCreationOption.Create : DbSyncCreationOption.CreateOrUseExisting);
            this.ScopeProvisioning.SetCreateTrackingTableDefault(DbSyncCreationOption.CreateOrUseExisting);
            this.ScopeProvisioning.SetCreateTriggersDefault(createTrackingTables ? DbSyncCreationOption.Create : DbSyncCreationOption.CreateOrUseExisting);
            this.ScopeProvisioning.SetPopulateTrackingTableDefault(DbSyncCreationOption.CreateOrUseExisting);
        }

        /// <summary>
        /// Picks the columns to synchronize for one class and reports through tableShouldSync
        /// whether its table should be provisioned at all. Audit columns, newly added foreign key
        /// columns, and UDF or link-table classes set the flag; non-nullable, key, GUID and
        /// SIGNATURE columns are added but never set it. For example, a plain class with audit
        /// column Name, non-nullable Code, foreign key column ParentId and primary key Id returns
        /// Code, Id, Name, ParentId with the flag true; without Name and ParentId it returns Code,
        /// Id with the flag false.
        /// </summary>
        internal static Collection<string> GetSyncColumns(ClassInfoHolder cih, out bool tableShouldSync)
        {
            var syncColumns = new Collection<string>();

            // Add any audit columns that are adding (i.e., they are mapped to the concrete class and not any base class)
            var props = cih.ProperyMap.Where(c => (c.Value.TypeOwner == null || cih.isUDF) && cih.AuditProperties.ContainsKey(c.Key)).Select(p => p.Value.SourceColumn).ToArray();
            // Here only the audit columns decide the flag; later steps can still set it.
            tableShouldSync = props.Any();

            foreach (var p in props)
            {
                if (!syncColumns.Contains(p, StringComparer.OrdinalIgnoreCase))
                {
                    syncColumns.Add(p);
                }
            }

            // Add any columns corresponding to non nullable properties
            // AutoGenerated properties should synchronize because they will come back populated from the server
            // Properties with default values should synchronize because the db will become populated with the default value from the server 
            // Any property that is not nullable can't be ignored.  The default constructors may explicitly set the property to null, but if 
            // that property is not nullable, then the db will prevent the synchronization Insert.
            props = cih.ProperyMap.Where(p => (null == p.Value.TypeOwner) && !syncColumns.Contains(p.Value.SourceColumn, StringComparer.OrdinalIgnoreCase) && !p.Value.Nullable && (!p.Value.AutoGenerated || p.Value.isUDF) && !p.Value.HasDefaultValue)
              .Select(p => p.Value.SourceColumn).ToArray();

            foreach (var p in props)
            {
                syncColumns.Add(p);
            }

            // Add foreign key columns (StrictChainOfCustody exposed as a problem with UDFs - foreign keys were not being provisioned correctly)
            foreach (var fk in cih.ProviderGrammar.ForeignKeys)
            {
                // Only a newly added foreign key column sets the flag; a column already picked up
                // as an audit or non-nullable column leaves the flag as it was.
                if (!syncColumns.Contains(fk.LocalColumn, StringComparer.InvariantCultureIgnoreCase))
                {
                    syncColumns.Add(fk.LocalColumn);
                    tableShouldSync = true;
                }
            }

            // If the table will be provisioned, then add the PK and any other needed properties.  The table will be provisioned if it has at least one auditable column
            var anotherCollection = syncColumns;
            // The query is lazy and runs during the loop below, so each candidate is also checked
            // against columns added by earlier iterations. Primary keys qualify whichever class
            // owns them, but GUID and SIGNATURE columns qualify only when mapped to the concrete
            // class.
            var keyColumns = cih.ProperyMap.Where(p => !anotherCollection.Contains(p.Value.SourceColumn, StringComparer.OrdinalIgnoreCase)
                && (p.Value.PrimaryKey || ((null == p.Value.TypeOwner) && (p.Value.SourceColumn.Equals("GUID", StringComparison.OrdinalIgnoreCase)
                    || (p.Value.SourceColumn.Equals("SIGNATURE", StringComparison.OrdinalIgnoreCase)))))).Select(p => p.Value.SourceColumn);

            foreach (var p in keyColumns)
            {
                syncColumns.Add(p);
            }

            // we have to synchronize the 'any id' tables
            if (cih.isUDF || cih.IsLinkTable)
            {
                tableShouldSync = true;
            }

            // Look for any possible customizations
            var name = cih.ObjectType.FullName;
            // A customization registered for the class's full type name replaces the column list
            // entirely with whatever it returns.
            if (CustomProvisioningDefinerDictionary.ContainsKey(name))
            {
                syncColumns = new Collection<string>((CustomProvisioningDefinerDictionary[name].CustomSyncProperties(name, syncColumns.ToArray())));
            }

            // Sorted by ordinal comparison, ignoring case, so the same set of columns always comes
            // out in the same order.
            return new Collection<string>(syncColumns.OrderBy(c => c, StringComparer.OrdinalIgnoreCase).ToList());
        }

        /// <summary>
        /// Merges another class's columns into columns without duplicates, ignoring case, and ORs
        /// its sync flag in, so the flag never returns to false. New columns are appended unsorted.
        /// </summary>
        internal static void AddSyncColumns(ClassInfoHolder aCih, Collection<string> columns, ref bool shouldSyncTable)
        {
            var tbl = GetSyncColumns(aCih, out var hasColumns);
            foreach (var col in tbl)
            {
                if (!columns.Contains(col, StringComparer.InvariantCultureIgnoreCase))
                {
                    columns.Add(col);
                }
            }

            shouldSyncTable |= hasColumns;
        }

        /// <summary>
        /// Adds filter columns for a class's table on ScopeProvisioning and returns whether the
        /// table should stay in the scope; ProvisionDatabase removes it when this returns false.
        /// </summary>
        private bool AddFilteringInformation(ClassInfoHolder classInfo)
        {
            if (SynchronizationServices.TraceSwitch.TraceVerbose)
            {
                Trace.WriteLine(string.Format("Attempting to add filtering information for {0}", classInfo.SyncTable));
            }

            bool syncTable;

            if (classInfo.IsLinkTable)
            {
                // A link table whose global link keys are missing, or number other than exactly
                // one, is kept with no filter built.
                var linkKeys = GetGlobalLinkKeys(classInfo);

                if ((linkKeys == null) || (linkKeys.Count() != 1))
                {
                    return true;
                }
            }

            // Looks up the schema-qualified name, ignoring case, among the provisioning object's
            // tables, so this only works while ProvisionDatabase holds that object.
            var table = ScopeProvisioning.Tables.FirstOrDefault(t => t.UnquotedLocalName.Equals(classInfo.SchemaTableName, StringComparison.OrdinalIgnoreCase));

            if (null == table)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(string.Format("Synchronization skipped table {0} because it could not be found in the database", classInfo.SyncTable));
                }

                return false;
            }

            // The table stays if either the built filters or a custom provisioning filter ask for
            // it.
            syncTable = BuildFilters(classInfo, table);

            syncTable |= ApplyCustomProvisioningFilter(table, classInfo);

            // Reorder the filterColumns, because the setter sorts.
            var sortedColumns = new List<DbSyncColumnDescription>(table.FilterColumns.OrderBy(c => c.UnquotedName).ToList());

            // The ordered copy is taken before clearing because it is built from this same
            // collection.
            table.FilterColumns.Clear();

            foreach (var c in sortedColumns)
            {
                table.FilterColumns.Add(c);
            }

            return syncTable;
        }
    }
}
