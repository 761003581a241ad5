/*
 * Holds the set of synchronization scopes, keyed by scope name with case-insensitive key lookups,
 * and keeps that set in step with the data store. Initialize fills it from the scopes found in the
 * CorePartition database, expanding each table into one SynchronizationTable per matching type in
 * the AppDomain. Query methods then map types, tables and foreign keys to the scope that covers
 * them. DeleteAll always writes to the store, while Remove and UpdateDatabase write only while
 * EnableUpdateDatabase is true; Clear and AddScope change memory alone. Compare checks this set
 * against another ScopeDictionary and logs each mismatch.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;
using LanneDex.SqlTools.SqlSyncProvisionHelper;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    [DataContract(Namespace = "LanneDex.CrossFire.Server.DataServiceLayer")]
    public class ScopeDictionary
    {
        /// <summary>
        /// Maps scope name to scope; the OrdinalIgnoreCase comparer makes every lookup by key
        /// ignore case, so "dbo_orders" and "DBO_ORDERS" are the same key.
        /// </summary>
        [DataMember]
        private Dictionary<string, SynchronizationScope> _scopeDictionary = new Dictionary<string, SynchronizationScope>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Gates writes to the store: when false, UpdateDatabase does nothing and Remove changes
        /// only the in-memory dictionary. Compare sets this to false on the dictionary it is given.
        /// </summary>
        internal bool EnableUpdateDatabase { get; set; }

        /// <summary>
        /// Appends one CSV line per scope, table and represented type to c:\provision.csv, sorted
        /// by scope, then table, then type. The data is first copied into nested SortedLists so the
        /// output order does not depend on dictionary order. For example, a scope S with table T
        /// mapped to types A and B yields "S,T,A" and "S,T,B". Text from earlier calls stays in the
        /// file.
        /// </summary>
        internal void DumpScopeDictionary()
        {
            /*
 * Dictionary< schema.scope, SortedList<schema.table, <SortedList<Type, int>> >
 *  1. Build up list of schema.scope names and create the scope entry. 
 *  2. For each table in each scope, create an entry.
 *  3. For each type in each table, get key and value
 *  4. Dump out dictionary;
 */
            var tempDictionary = new SortedList<string, SortedList<string, SortedList<string, int>>>();

            // Add the sorted names ...
            foreach (var name in _scopeDictionary.Keys)
            {
                // The keys come from a dictionary, so they are distinct, and SortedList.Add, which
                // throws on a duplicate, cannot fail here.
                tempDictionary.Add(name, new SortedList<string, SortedList<string, int>>());
            }

            // Get tables for each of the scopes
            foreach (var kvp in tempDictionary)
            {
                var tablesInScopeList = kvp.Value;

                // Add tables
                foreach (var table in _scopeDictionary[kvp.Key].ScopeTables)
                {
                    var schemaTableName = table.SchemaTableName;

                    // Several SynchronizationTable entries can share one table name, one per
                    // represented type, so the per-table list is created only for the first of
                    // them.
                    if (!tablesInScopeList.ContainsKey(schemaTableName))
                    {
                        tablesInScopeList.Add(schemaTableName, new SortedList<string, int>());
                    }

                    var typesRepresentedInTable = tablesInScopeList[schemaTableName];
                    // The value 0 is unused, so the SortedList serves as a sorted set of type
                    // names; adding the same type twice for one table throws ArgumentException.
                    typesRepresentedInTable.Add(table.TypeRepresented, 0);

                }
            }

            // Now dump everything
            foreach (var kvp in tempDictionary)
            {
                var scopeCount = 0;
                var scopeName = kvp.Key;

                foreach (var tablePer in kvp.Value)
                {
                    ++scopeCount;

                    var tableCount = 0;
                    var tableName = tablePer.Key;
                    foreach (var typeRep in tablePer.Value.Keys)
                    {
                        ++tableCount;
                        File.AppendAllText("c:\\provision.csv", String.Format("{0},{1},{2}{3}", scopeName, tableName, typeRep, Environment.NewLine));
                    }
                    if (tableCount == 0)
                    {
                        File.AppendAllText("c:\\provision.csv", String.Format("EMPTY TABLE: {0},{1},{2}", scopeName, tableName, Environment.NewLine));
                    }
                }
                // A scope with no tables, such as one from Initialize whose tables matched no
                // type, gets an EMPTY SCOPE marker line instead of data lines.
                if (scopeCount == 0)
                {
                    File.AppendAllText("c:\\provision.csv", String.Format("EMPTY SCOPE: {0},{1}", scopeName,Environment.NewLine));
                }
            }
        }

        /// <summary>
        /// Fills the Scope Dictionary with Scope Information based on the database connection.
        /// </summary>
        internal void Initialize()
        {
            // Scope discovery reads the database of the CorePartition class, so every scope loaded
            // here comes from that single connection string.
            var coreInfo = DataServiceEngine.Instance.GetClassInfo(typeof(CorePartition));
            var sqlScopeDictionary = SqlScopeDiscovery.FetchScopeInfo(coreInfo.ConnectionString);

            // For each scope that exists in this database, add it as an "existing" scope to the Dictionary
            foreach (var scope in sqlScopeDictionary)
            {
                // Each discovered scope starts with no tables and keeps none if no type matches.
                // Because scopes are added without a check, calling Initialize while a scope of
                // the same name, ignoring case, is already present throws ArgumentException; Clear
                // must run first.
                var synchronizationScope = new SynchronizationScope { ScopeName = scope.Key };

                // Each table name must have the form schema.table: a name with no dot makes
                // split[1] throw IndexOutOfRangeException, and any segments past the second are
                // ignored.
                foreach (var table in scope.Value)
                {
                    // Split the schema name and table name
                    var split = table.Split('.');

                    // Search for all possible Types in the AppDomain that match this schemaName AND tableName
                    foreach (var typeInAppDomain in SqlSynchronizationServices.GetTypesFromSchemaTable(split[0], split[1]))
                    {
                        // A table mapped by several types yields several entries that differ only
                        // in TypeRepresented; for example, dbo.Orders with types A and B gives two
                        // entries.
                        var syncTable = new SynchronizationTable { SchemaName = split[0], TableName = split[1], TypeRepresented = typeInAppDomain.FullName };

                        synchronizationScope.ScopeTables.Add(syncTable);
                    }
                }

                // Add the new scope to the tree.
                _scopeDictionary.Add(scope.Key, synchronizationScope);
            }
        }

        internal void Clear()
        {
            if (SynchronizationServices.TraceSwitch.TraceVerbose)
                Trace.WriteLine("Clearing ScopeDictionary collection (does not update database)");

            // Only the in-memory entries are removed; stored SynchronizationScope records remain,
            // unlike with DeleteAll and Remove.
            _scopeDictionary.Clear();
        }

        internal void DeleteAll()
        {
            if (SynchronizationServices.TraceSwitch.TraceVerbose)
                Trace.WriteLine("Deleting all scopes in ScopeDictionary from Database");

            // Deletion follows every SynchronizationScope record in the store rather than the
            // dictionary's contents, so stored scopes that were never loaded here are deleted as
            // well.
            using (var sqlscopeList = DataServiceEngine.Instance.FindCollection(typeof(SynchronizationScope).FullName, null, null))
            {
                foreach (var scope in sqlscopeList.OfType<SynchronizationScope>())
                {
                    // Each scope's tables are deleted before the scope that holds them.
                    foreach (var syncTable in scope.ScopeTables)
                    {
                        SynchronizationServices.CheckServerResult(DataServiceEngine.Instance.DeleteObject(syncTable.ObjectKey), "Failed to delete SynchronizationTable", false);
                    }

                    SynchronizationServices.CheckServerResult(DataServiceEngine.Instance.DeleteObject(scope.ObjectKey), "Failed to delete SynchronizationScope", false);
                }
            }

            // The in-memory set is emptied after the store, leaving both empty.
            Clear();
        }

        internal bool NamedScopeExists(string scopeName)
        {
            // The check runs through the dictionary's case-insensitive comparer, so "dbo_orders"
            // finds "DBO_ORDERS".
            return _scopeDictionary.Keys.Contains(scopeName);
        }

        internal SynchronizationScope this[string scopeName]
        {
            get
            {
                // A missing name returns null instead of throwing KeyNotFoundException, so callers
                // must test for null, as Compare does.
                if (!_scopeDictionary.ContainsKey(scopeName))
                    return null;

                return _scopeDictionary[scopeName];
            }
        }

        internal SynchronizationScope[] Scopes
        {
            // Builds a new array on each call, so later changes to the dictionary do not affect
            // it; the element order follows dictionary enumeration.
            get { return _scopeDictionary.Values.ToArray(); }
        }

        internal void AddScope(SynchronizationScope newScope)
        {
            // A scope whose name already exists, ignoring case, is skipped silently and the
            // existing entry is kept; nothing is written to the store here.
            if (!_scopeDictionary.ContainsKey(newScope.ScopeName))
            {
                if (SynchronizationServices.TraceSwitch.TraceVerbose)
                    Trace.WriteLine(String.Format("Adding new scope '{0}' to dictionary", newScope.ScopeName));

                _scopeDictionary.Add(newScope.ScopeName, newScope);
            }
        }

        internal bool TypeRepresentedInScope(ClassInfoHolder classInfoItem)
        {
            // Flattens the tables of all scopes and needs a match on both the schema.table name
            // and the full type name, each ignoring case; the same table listed under a different
            // type does not count.
            var tablesRepresented =
                from s in _scopeDictionary.Values.SelectMany(s => s.ScopeTables)
                where ( s.SchemaTableName.Equals(classInfoItem.SchemaTableName, StringComparison.OrdinalIgnoreCase) &&
                    s.TypeRepresented.Equals(classInfoItem.ObjectType.FullName, StringComparison.OrdinalIgnoreCase) )
                select s ;

            return tablesRepresented.Any();
        }

        internal SynchronizationScope GetScopeRepresentingType(ClassInfoHolder classInfoItem)
        {
            // Returns the first scope, in dictionary order, that holds a table with the class's
            // schema.table name. For an isUDF class the type name is not compared, so any type on
            // that table matches; otherwise the full type name must also match, ignoring case.
            // Returns null when no scope matches.
            var scope =
                from s in _scopeDictionary.Values.Select(s => s)
                where s.ScopeTables.Any(t => t.SchemaTableName.Equals(classInfoItem.SchemaTableName, StringComparison.OrdinalIgnoreCase) &&
                        (classInfoItem.isUDF || t.TypeRepresented.Equals(classInfoItem.ObjectType.FullName, StringComparison.OrdinalIgnoreCase)))
                select s;

            return scope.FirstOrDefault();
        }

        internal SynchronizationScope GetScopeForForeignKeyTable(ForeignKey fk)
        {
            // Finds the scope that covers the foreign key's target table and type, with no scope
            // excluded.
            return GetScopeForTable(fk.ForeignSchema, fk.ForeignTable, fk.ForeignType.FullName, null);
        }

        internal SynchronizationScope GetScopeForTable(string schemaName, string tableName, string typeName)
        {
            return GetScopeForTable(schemaName, tableName, typeName, null);
        }

        /// <summary>
        /// Returns the first scope that represents the given schema, table, and type and is contained in the scope, but is not the same as the ignorescope.
        /// </summary>
        internal SynchronizationScope GetScopeForTable(string schemaName, string tableName, string typeName, SynchronizationScope ignoreScope)
        {
            // Joins the names with a dot, so dbo and Orders give dbo.Orders, for comparison with
            // each table's SchemaTableName.
            var schemaTableName = String.Format("{0}.{1}", schemaName, tableName);

            // A scope equal to ignoreScope is skipped, and tables marked Customized never match,
            // so a scope whose only matching table is customized is not returned. The result is
            // the first match in dictionary enumeration order, or null when there is none.
            var raw =
                from s in _scopeDictionary.Values.Select(s => s)
                where !s.Equals(ignoreScope) &&
                    s.ScopeTables.Any(t => !t.Customized && t.SchemaTableName.Equals(schemaTableName, StringComparison.OrdinalIgnoreCase) && t.TypeRepresented.Equals(typeName, StringComparison.OrdinalIgnoreCase))
                select s;

            var scopesFound = raw.ToArray();
            if (!scopesFound.Any())
            {
                return null;
            }

            return scopesFound.First();
        }

        internal SynchronizationScope GetScopeForScopeName(string schemaName, string scopeName)
        {
            // The name is built upper case, so dbo and Orders give DBO_ORDERS. The == test below
            // is ordinal and case-sensitive, unlike key lookups, so a stored name in any other
            // casing is not found.
            var scopeNameToLookFor = SqlScopeUtilities.CreateScopeName(schemaName, scopeName);
            var scopesFound = _scopeDictionary.Values.Where(scope => (scope.ScopeName == scopeNameToLookFor)).ToArray();

            return scopesFound.Any() ? scopesFound.First() : null;
        }

        internal void Remove(string scopeName)
        {
            if (SynchronizationServices.TraceSwitch.TraceVerbose)
                Trace.WriteLine(String.Format("Removing scope '{0}' from dictionary and database", scopeName));

            // An unknown name returns here, so no store records are deleted and UpdateDatabase is
            // not called.
            if (!_scopeDictionary.Keys.Contains(scopeName))
                return;

            _scopeDictionary.Remove(scopeName);

            // While database updates are enabled, the stored records of the removed scope are
            // deleted, each table before its owning scope; scopes still present are saved only
            // if changed.
            if (EnableUpdateDatabase)
            {
                using (var sqlscopeList = DataServiceEngine.Instance.FindCollection(typeof(SynchronizationScope).FullName, null, null))
                {
                    // Stored names are matched ignoring case, in the same way as dictionary keys,
                    // so records that differ from scopeName only in case are also deleted.
                    foreach (var scope in sqlscopeList.OfType<SynchronizationScope>().Where(s => String.Equals(s.ScopeName, scopeName, StringComparison.OrdinalIgnoreCase)))
                    {
                        foreach (var syncTable in scope.ScopeTables)
                        {
                            SynchronizationServices.CheckServerResult(DataServiceEngine.Instance.DeleteObject(syncTable.ObjectKey), "Failed to delete SynchronizationTable", false);
                        }

                        SynchronizationServices.CheckServerResult(DataServiceEngine.Instance.DeleteObject(scope.ObjectKey), "Failed to delete SynchronizationScope", false);
                    }
                }
            }

            // Runs even when updates are disabled, because UpdateDatabase then returns at once.
            UpdateDatabase();
        }

        internal static bool ObjectChanged(DataServiceObject dso)
        {
            // An object counts as changed if its own state is not Unchanged or if any object in
            // its Container, checked recursively, has changed. For example, an Unchanged object
            // holding one modified child counts as changed. Every Container element must be a
            // DataServiceObject, or Cast throws InvalidCastException.
            if (dso.State != ObjectState.Unchanged)
                return true;

            if (dso.Container != null && null != dso.Container.Cast<DataServiceObject>().FirstOrDefault(ObjectChanged))
                return true;

            return false;
        }

        internal void UpdateDatabase()
        {
            // With updates disabled this is a no-op, and Remove depends on that to leave the store
            // untouched.
            if (EnableUpdateDatabase == false) return;

            foreach (var scope in _scopeDictionary.Values)
            {
                if (ObjectChanged(scope))
                {
                    // Only call PersistObject if the object has actually been altered.
                    DataServiceEngine.Instance.PersistObject(scope);
                }
            }
        }

        /// <summary>
        /// Returns true only when both dictionaries hold the same scope names and every shared
        /// scope compares equal. With supportedPriorVersion set, scopes found on one side only go
        /// to SyncSchemaManagement.NoteOneSidedScope instead of failing, but a differing shared
        /// scope still fails. Checking continues after a failure, so every mismatch is traced and
        /// logged. Example: if this holds A and B and masScopes holds B and C, then C and A are
        /// one-sided and only B is compared.
        /// </summary>
        internal bool Compare(ScopeDictionary masScopes, bool supportedPriorVersion = false)
        {
            var retVal = true;

            /* My Scopes are defined by Types, the SAS DB may contain Scopes which the SAS doesn't include - these scope types are new.
             * Scopes which only exist in the database but are not represented by any types in the SAS should be ignored.
             */
            masScopes.EnableUpdateDatabase = false;
            // EnableUpdateDatabase on masScopes was set to false just above, and it stays false on
            // the caller's dictionary after Compare returns.
            var onesidedscopes = masScopes.Scopes.Where(t => !NamedScopeExists(t.ScopeName));
            foreach (var scope in onesidedscopes)
            {
                if (supportedPriorVersion)
                {
                    SyncSchemaManagement.NoteOneSidedScope(scope);
                }
                else
                {
                    retVal = false;
                    var message = String.Format(Properties.Resource.SYNC_SCOPE_IN_MAS_ONLY, scope.ScopeName);
                    if (SynchronizationServices.TraceSwitch.TraceError)
                        Trace.WriteLine(message);

                    SynchronizationServices.ErrorLogger.WriteLogEntry(message, EventLogEntryType.Error);
                }
            }

            /* Use the typed Scopes property for iteration because dictionaries do not support parallel enumeration.
             * Any scopes that exist in the SAS but do not exist in the SAS DB are errors.  They should have been repaired
             * but were not.
             */
            var sasonlyscopes = Scopes.Where(t => !masScopes.NamedScopeExists(t.ScopeName));
            foreach (var scope in sasonlyscopes)
            {
                if (supportedPriorVersion)
                {
                    SyncSchemaManagement.NoteOneSidedScope(scope);
                }
                else
                {
                    retVal = false;
                    var message = String.Format(Properties.Resource.SYNC_SCOPE_IN_SAS_ONLY, scope.ScopeName);
                    if (SynchronizationServices.TraceSwitch.TraceError)
                        Trace.WriteLine(message);

                    SynchronizationServices.ErrorLogger.WriteLogEntry(message, EventLogEntryType.Error);
                }
            }

            /* Compare all of the scopes that exist in the SAS and is the SAS DB
             */
            foreach (var scope in Scopes)
            {
                var masScope = masScopes[scope.ScopeName];
                // masScope is null for names that exist only here; those were handled above, so
                // only shared scopes reach SynchronizationScope.Compare.
                if (masScope != null && !scope.Compare(masScope))
                {
                    retVal = false;
                    var message = String.Format(Properties.Resource.SYNC_SCOPE_DIFFERENT, scope.ScopeName);
                    if (SynchronizationServices.TraceSwitch.TraceError)
                        Trace.WriteLine(message);

                    SynchronizationServices.ErrorLogger.WriteLogEntry(message, EventLogEntryType.Error);
                }
            }

            return retVal;
        }
    }
}
