using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Extensions;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
  internal partial class SqlSynchronizationServices : ISynchronizationAbstraction, IDisposable
  {
    #region Abstract Scope-related

    /// <summary>
    /// Creates a new synchronization scope for the specified type.
    /// </summary>
    /// <param name="scopeName">The name of the scope to create.</param>
    /// <param name="newScopeTableDescriptions">The set of new scope table descriptions to create.</param>
    /// <returns>The names of the new scope or scopes.</returns>
    private string[] CreateNewScope(string scopeName,
                                    CreateNewScopeTableDescription[] newScopeTableDescriptions)
    {
      Dictionary<string, SynchronizationScope> scopes = new Dictionary<string, SynchronizationScope>();
      Dictionary<string, Dictionary<string, CreateNewScopeTableDescription>> tables = new Dictionary<string, Dictionary<string, CreateNewScopeTableDescription>>();
      // note:
      //
      // This method does his job in two passes to handle problems with legacy xml manifest
      // files.  The first pass will generate synchronization tables to represent
      // scopes.  There may be multiple syscore_ClassInfo bussines object classes that
      // end up in a single scope.
      foreach (var tableDescription in newScopeTableDescriptions)
      {
        var classInfo = SqlScopeUtilities.GetClassInfoForNamedType(tableDescription.TypeName);

        if (classInfo == null)
        {
          if (SynchronizationServices.TraceSwitch.TraceWarning)
          {
            Trace.WriteLine(String.Format("Scope {0} won't include table for the class info {1} because the class info failed to load.", scopeName, tableDescription.TypeName));
          }

          continue;
        }

        var scope = GetScope(scopes, classInfo, scopeName);
        scope.ScopeTables.Add(CreateSynchronizationTable(classInfo));

        // Outer key is the scope name; inner keys come from AddOrMerge and are later joined
        // against ScopeTable.TypeRepresented.
        if (!tables.ContainsKey(scope.ScopeName))
        {
          tables.Add(scope.ScopeName, new Dictionary<string, CreateNewScopeTableDescription>());
        }

        AddOrMerge(tables[scope.ScopeName], tableDescription);
      }

      //note:
      //
      //This method does his job in two passes to handle problems with legacy xml manifest
      //files.  The second pass fixes problems in which a class info maps multiple times
      //to a scope table.  There was at least one such condition that could not be resolved
      //in the first pass, and this is an extra check so that we make sure everything
      //works right.
      foreach (var tableDescriptions in tables.Values)
      {
        // Self-join lists every entry whose local table name also appears under a different key.
        // Each shared name appears once per entry carrying it, so three entries for one name give
        // at least three list items.
        var duplicateTableTypes = (from tableDescription1 in tableDescriptions
                                   from tableDescription2 in tableDescriptions
                                   where tableDescription1.Value.TableDescription.UnquotedLocalName == tableDescription2.Value.TableDescription.UnquotedLocalName && tableDescription1.Key != tableDescription2.Key
                                   select tableDescription1).ToList();

        while (duplicateTableTypes.Count > 0)
        {
          // A descending sort on a boolean puts entries whose type IsCrossFireSDK reports true
          // first, so an SDK type survives as duplicates[0]. OrderBy is stable, so ties keep
          // dictionary order.
          var duplicates = (from tableDescription in tableDescriptions
            where tableDescription.Value.TableDescription.UnquotedLocalName == duplicateTableTypes[0].Value.TableDescription.UnquotedLocalName
                            orderby CrossFireSDK.IsCrossFireSDK(DataServiceEngine.Instance.FindTypeWithUDF(tableDescription.Value.TypeName)) descending
                            select tableDescription).ToList();

          // After a name has been merged, later list items for it match only the survivor, giving
          // a count of one. Those items fall through and are just dequeued.
          if (duplicates.Count >= 1)
          {

            // Each later duplicate overwrites the survivor field by field, so the last non-empty
            // Filter, FilterColumns, SyncColumns or SyncProperties wins. Empty or null values
            // never clear what the survivor already has.
            for (var i = 1; i < duplicates.Count; i++)
            {
              var tableDescription = duplicates[i].Value;
              if (!String.IsNullOrEmpty(tableDescription.Filter))
              {
                duplicates[0].Value.Filter = tableDescription.Filter;
              }
              if (tableDescription.FilterColumns != null && tableDescription.FilterColumns.Length != 0)
              {
                duplicates[0].Value.FilterColumns = tableDescription.FilterColumns;
              }
              if (tableDescription.SyncColumns != null && tableDescription.SyncColumns.Length != 0)
              {
                // SyncColumns and SyncProperties are kept mutually exclusive on the survivor.
                // Whichever is assigned last clears the other.
                duplicates[0].Value.SyncColumns = tableDescription.SyncColumns;
                duplicates[0].Value.SyncProperties = null;
              }
              if (tableDescription.SyncProperties != null && tableDescription.SyncProperties.Length != 0)
              {
                duplicates[0].Value.SyncProperties = tableDescription.SyncProperties;
                duplicates[0].Value.SyncColumns = null;
              }


              // Removing from the dictionary here is allowed because duplicates was materialized
              // by ToList before the loop.
              tableDescriptions.Remove(duplicates[i].Key);
            }

          }

          duplicateTableTypes.RemoveAt(0);
        }
      }

      foreach (var scope in scopes.Values)
      {
        SortScope(scope);
        ScopeContents.AddScope(scope);

        // create a scope description and add the selected tables to the scope
        ScopeDescription = new DbSyncScopeDescription(scope.ScopeName);
        // Join orders descriptions by their position in the sorted ScopeTables, so tables are
        // added in the order SortScope chose. Descriptions with no matching scope table are
        // dropped.
        var newScopeTables = (from n in tables[scope.ScopeName]
                              join scopeTable in scope.ScopeTables on n.Key equals scopeTable.TypeRepresented
                              let scopeIndex = scope.ScopeTables.IndexOf(scopeTable)
                              select new { scopeIndex, n.Value }).OrderBy(t => t.scopeIndex).Select(t => t.Value).ToArray();

        foreach (var tableDescription in newScopeTables)
        {
          ScopeDescription.Tables.Add(tableDescription.TableDescription);
        }

        var firstClassInfoHolder = SqlScopeUtilities.GetFirstClassInfoHolder(scope);
        // The connection string for the whole scope comes from its first class info holder, so a
        // scope with none cannot be provisioned.
        if (firstClassInfoHolder == null)
        {
          var ex = string.Format("Can't create a new scope for {0} because no class loaded.", scope.ScopeName);
          if (SynchronizationServices.TraceSwitch.TraceError)
          {
            Trace.WriteLine(ex);
          }

          throw new ApplicationException(ex);
        }

        try
        {
          using (var connection = new SqlConnection(firstClassInfoHolder.ConnectionString))
          {
            ScopeProvisioning = new SqlSyncScopeProvisioning(connection, ScopeDescription) {ObjectSchema = "Sync"};
            foreach (var tableDescription in newScopeTables)
            {
              // Only tables without an explicit Filter get filtering derived from their class
              // info. A table with a filter already set keeps it.
              if (tableDescription.Filter == null)
              {
                var classInfo = SqlScopeUtilities.GetClassInfoForNamedType(tableDescription.TypeName);
                if (classInfo == null)
                {
                  if (SynchronizationServices.TraceSwitch.TraceWarning)
                  {
                    Trace.WriteLine(String.Format("Scope {0} won't include table defined by class info {1} because the class info failed to load.", scope.ScopeName, tableDescription.TypeName));
                  }

                  continue;
                }

                AddFilteringInformation(classInfo);
              }
            }

            // Maps are keyed by unquoted local table name, ignoring case, per scope, for the
            // provisioning call below.
            var tableNameToFilter = tables.ToDictionary(n => n.Key,
                                                        n => n.Value.ToDictionary(n1 => n1.Value.TableDescription.UnquotedLocalName,
                                                                                  n1 => n1.Value.Filter,
                                                                                  StringComparer.OrdinalIgnoreCase));
            var tableNameToFilterColumns = tables.ToDictionary(n => n.Key,
                                                               n => n.Value.ToDictionary(n1 => n1.Value.TableDescription.UnquotedLocalName,
                                                                                         n1 => n1.Value.FilterColumns,
                                                                                         StringComparer.OrdinalIgnoreCase));

            // Only SqlException is caught. The scope then stays marked as needing provisioning and
            // later scopes are still processed. Any other exception leaves the method, with the
            // finally block still clearing ScopeProvisioning.
            try
            {
              //create the database and provision the table(s) for the client.
              connection.Open();
              ProvisionDatabaseWithProvidedMetadataAndFilter(connection, scope, tableNameToFilter[scope.ScopeName], tableNameToFilterColumns[scope.ScopeName]);
              scope.ScopeNeedsProvisioning = false;
            }
            catch (SqlException ex)
            {
              //the scope was created but was not provisioned on one or more databases.
              if (SynchronizationServices.TraceSwitch.TraceError)
              {
                Trace.WriteLine(String.Format("Synchronization could not manually provision scope {0}.  {1}", scope.ScopeName, ex));
              }
            }
          }
        }
        finally
        {
          ScopeProvisioning = null;
        }
        // Runs whether or not provisioning succeeded, so scope contents are recorded even for
        // unprovisioned scopes.
        ScopeContents.UpdateDatabase();
      }

      // Tables are flagged Customized only after every scope has been handled. An exception thrown
      // earlier leaves none of them flagged.
      foreach (var scope in scopes.Values)
      {
        foreach (var table in scope.ScopeTables)
        {
          table.Customized = true;
        }
      }

      // Names of every scope built in the first pass are returned. The array is empty when no
      // class info loaded.
      return scopes.Keys.ToArray();
    }

    #endregion
  }
}
