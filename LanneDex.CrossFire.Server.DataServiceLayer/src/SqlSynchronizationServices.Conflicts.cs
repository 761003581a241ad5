/*
 * Records, prunes and compares synchronization conflicts for the SQL sync provider.
 * CreateConflictRow turns a DbSyncConflict into a SynchronizationConflict. It fills in the object
 * ID, type and name from the proxy object, the conflict's change tables or a database lookup, then
 * hands the result to InsertConflictIfUnique, which also adds the current scope to the problem
 * lists. Those lists drive AutoDeleteConflicts and SetAppServerConflictStatus, while
 * RemoveExpiredConflicts deletes stored conflicts older than per-scope up/down times. The static
 * state shared here includes _currentTasks, the scope problem lists, ScopeContents, the per-scope
 * time dictionaries and _rowsLastInConflict, which DetectAndFixConflictResolutionLoop compares
 * against by primary key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using TORLEVO.Enterprise.Common.Audit;
using TORLEVO.Enterprise.Common.Services;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Server.DataServiceLayer.Properties;
using LanneDex.SqlTools.SqlSyncProvisionHelper;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
  internal partial class SqlSynchronizationServices : ISynchronizationAbstraction, IDisposable
  {
    #region Methods

    /// <summary>
    /// Returns a two-slot array: slot 0 maps each table type to ObjectID→Name, and slot 1 maps each
    /// table type to GUID→Name. A slot stays null when no row qualifies. Each row is entered under
    /// every type GetTypesFromTable gives its table, so a table with types {A, B} and a row Name
    /// "X", ObjectID 7 yields map[A][7] = "X" and map[B][7] = "X". A later row with the same key
    /// overwrites the earlier name.
    /// </summary>
    private static object[] BuildNameSetFromDataSet(DataSet dataSet)
    {
      var outputMap = new object[2];

      // Deleted rows are filtered first because reading fields of a deleted DataRow throws. The
      // Columns.Contains checks come before the row indexers for the same reason, since indexing a
      // missing column throws.
      var dataRows =
                       from d in from DataTable table in dataSet.Tables
                                 let typesFromTable = GetTypesFromTable(table)
                                 from DataRow row in table.Rows
                                 select new
                                 {
                                   table,
                                   row,
                                   typesFromTable
                                 }
                       where (d.row.RowState != DataRowState.Deleted &&
                              d.table.Columns.Contains("Name") &&
                              d.table.Columns.Contains("ObjectID") &&       //Need both a "Name" and an "ObjectID" column.
                              d.row["Name"] != DBNull.Value &&
                              d.row["ObjectID"] != DBNull.Value &&
                              d.typesFromTable != null &&
                              d.typesFromTable.Count() != 0)
                       select new { d.typesFromTable, name = (string)d.row["Name"], id = (int)d.row["ObjectID"] };

      var outputData = dataRows.ToArray();

      if (outputData.Any())
      {
        var rowMap = new Dictionary<Type, Dictionary<int, string>>();

        foreach (var d in outputData)
        {
          foreach (Type t in d.typesFromTable)
          {
            if (!rowMap.ContainsKey(t))
            {
              rowMap[t] = new Dictionary<int, string>();
            }

            rowMap[t][d.id] = d.name;
          }
        }

        outputMap[0] = rowMap;
      }


      // Same pass as above, keyed by GUID; rows whose GUID is Guid.Empty are left out.
      var dataRowsGuid =
                       from d in from DataTable table in dataSet.Tables
                                 let typesFromTable = GetTypesFromTable(table)
                                 from DataRow row in table.Rows
                                 select new
                                 {
                                   table,
                                   row,
                                   typesFromTable
                                 }
                       where (d.row.RowState != DataRowState.Deleted &&
                              d.table.Columns.Contains("Name") &&
                              d.table.Columns.Contains("GUID") &&       //Need both a "Name" and a "GUID" column.
                              d.row["Name"] != DBNull.Value &&
                              d.row["GUID"] != DBNull.Value &&
                              (Guid)d.row["GUID"] != Guid.Empty &&
                              d.typesFromTable != null &&
                              d.typesFromTable.Count() != 0)
                       select new { d.typesFromTable, name = (string)d.row["Name"], guid = (Guid)d.row["GUID"] };

      var outputDataGuid = dataRowsGuid.ToArray();

      if (outputDataGuid.Any())
      {
        var rowMap = new Dictionary<Type, Dictionary<Guid, string>>();

        foreach (var d in outputDataGuid)
        {
          foreach (Type t in d.typesFromTable)
          {
            if (!rowMap.ContainsKey(t))
            {
              rowMap[t] = new Dictionary<Guid, string>();
            }

            rowMap[t][d.guid] = d.name;
          }
        }

        outputMap[1] = rowMap;
      }

      return outputMap;
    }

    /// <summary>
    /// Builds one conflict record. Tag entries from dso are copied only where the conflict lacks
    /// that key, so existing tags win. The SynchronizationConflictType cast maps DbConflictType by
    /// its numeric value. Persistence happens in InsertConflictIfUnique, and the trace line is
    /// written only when warning tracing is on.
    /// </summary>
    private static void CreateConflictRow(DbSyncConflict syncConflict, IDbConnection connection, DataServiceObject dso, ApplyChangeFailedEnhancedEventArgs eventArgs)
    {
      SynchronizationConflict conflict = (SynchronizationConflict) (object) DataServiceEngine.Instance.Create(typeof (SynchronizationConflict).FullName);
      if (dso != null)
      {
        foreach (KeyValuePair<string, object> keyValuePair in dso.Tag)
        {
          if (!conflict.Tag.ContainsKey(keyValuePair.Key))
            conflict.Tag.Add(keyValuePair);
        }
      }
      conflict.ConflictObjectID = SqlSynchronizationServices.GetConflictObjectID(syncConflict, eventArgs);
      conflict.ConflictObjectType = SqlSynchronizationServices.GetConflictClassType(syncConflict, eventArgs);
      // Stored as UTC; RemoveExpiredConflicts later compares this against per-scope cutoffs or
      // DateTime.UtcNow.
      conflict.ConflictDateTime = DateTime.Now.ToUniversalTime();
      conflict.ConflictType = (SynchronizationConflictType)syncConflict.Type;
      conflict.ConflictObjectName = SqlSynchronizationServices.GetConflictObjectName(syncConflict, eventArgs, connection);
      conflict.CurrentDirection = Enum.GetName(typeof(SyncDirectionOrder), SqlSynchronizationServices._currentTasks.CurrentDirection);
      // Picks a resource message per conflict kind; a conflict type not listed here leaves
      // ErrorText unset.
      switch (syncConflict.Type)
      {
        case DbConflictType.ErrorsOccurred:
          conflict.ErrorText = syncConflict.ErrorMessage;
          break;

        case DbConflictType.LocalCleanedupDeleteRemoteUpdate:
          conflict.ErrorText = Resource.SYNC_CONFLICT_LCL_CLND_DEL_REM_UPD;
          break;

        case DbConflictType.LocalDeleteRemoteDelete:
          conflict.ErrorText = Resource.SYNC_CONFLICT_LCL_DEL_REM_DEL;
          break;

        case DbConflictType.LocalDeleteRemoteUpdate:
          conflict.ErrorText = Resource.SYNC_CONFLICT_LCL_DEL_REM_UPD;
          break;

        case DbConflictType.LocalInsertRemoteInsert:
          conflict.ErrorText = Resource.SYNC_CONFLICT_LCL_INS_REM_INS;
          break;

        case DbConflictType.LocalUpdateRemoteDelete:
          conflict.ErrorText = Resource.SYNC_CONFLICT_LCL_UPD_REM_DEL;
          break;

        case DbConflictType.LocalUpdateRemoteUpdate:
          conflict.ErrorText = Resource.SYNC_CONFLICT_LCL_UPD_REM_UPD;
          break;
      }
      SqlSynchronizationServices.InsertConflictIfUnique(conflict);
      if (!SqlSynchronizationServices.SyncOperationTraceSwitch.TraceWarning)
        return;
      Trace.WriteLine(string.Format("Synchronization of {0} encountered a conflict:  {1}{2}", (string.IsNullOrEmpty(conflict.ConflictObjectType) ? "type unknown" : conflict.ConflictObjectType), Enum.GetName(typeof(DbConflictType), syncConflict.Type), syncConflict.Type == DbConflictType.ErrorsOccurred ? (object) string.Format(" - Error Message: {0}", (object) syncConflict.ErrorMessage) : (object) string.Empty));
    }

    /// <summary>
    /// Fallback order: ProxyConflictName, then a database lookup through the proxy object, then the
    /// Name column of the local or remote change row, and finally "Not Available".
    /// </summary>
    private static string GetConflictObjectName(DbSyncConflict syncConflict, ApplyChangeFailedEnhancedEventArgs eventArgs, IDbConnection connection)
    {
      string objectName = string.Empty;
      if (eventArgs != null)
      {
        if (!string.IsNullOrEmpty(eventArgs.ProxyConflictName))
          objectName = eventArgs.ProxyConflictName;
        if (string.IsNullOrEmpty(objectName) && eventArgs.ProxyObject != null)
          objectName = SqlSynchronizationServices.GetNameFromProxyObject(eventArgs.ProxyObject, connection);
      }
      if (string.IsNullOrEmpty(objectName))
        objectName = (string) (SqlSynchronizationServices.GetValueFromConflictRow("Name", syncConflict) ?? "Not Available");
      return objectName;
    }

    /// <summary>
    /// Queries only when the proxy's type is known and its class has a Name property
    /// (case-insensitive). Otherwise it returns an empty string. The result may also be null when
    /// no row matches or the value is DBNull, because of the "as string"; the caller's
    /// IsNullOrEmpty check covers both cases.
    /// </summary>
    private static string GetNameFromProxyObject(ProxyConflictObject proxyConflictObject, IDbConnection connection)
    {
      string name = string.Empty;
      Type type = TypeManager.Instance[proxyConflictObject.TypeName];
      if (null != type)
      {
        ClassInfoHolder classInfoHolder = DataServiceEngine.Instance.GetClassInfo(type);
        if (classInfoHolder != null && classInfoHolder.Properties.Any<string>((c => c.Equals("Name", StringComparison.OrdinalIgnoreCase))))
        {
          // Schema and table come from class metadata; only the ObjectID is passed as a parameter.
          string commandText = string.Format("select Name from {0}.{1} with (readuncommitted) where ObjectID=@objectID", classInfoHolder.SchemaName, classInfoHolder.SyncTable);
          // Opens its own connection from the given connection string instead of reusing the
          // passed connection, and reads with readuncommitted.
          using (SqlConnection sqlConnection = new SqlConnection(connection.ConnectionString))
          {
            sqlConnection.Open();
            using (SqlCommand sqlCommand = new SqlCommand())
            {
              sqlCommand.Connection = sqlConnection;
              sqlCommand.CommandText = commandText;
              sqlCommand.CommandType = CommandType.Text;
              sqlCommand.Parameters.AddWithValue("@objectID", (object) proxyConflictObject.ObjectID ?? DBNull.Value);
              string objectName = sqlCommand.ExecuteScalar() as string;
              name = objectName;
            }
          }
        }
      }
      return name;
    }

    /// <summary>
    /// Uses the proxy object's ObjectID when it has one. Otherwise it takes the ObjectID column
    /// from the change rows, and 0 when neither supplies a value. The unboxing cast expects that
    /// column to hold an int.
    /// </summary>
    private static int GetConflictObjectID(DbSyncConflict syncConflict, ApplyChangeFailedEnhancedEventArgs eventArgs)
    {
      if (eventArgs != null && eventArgs.ProxyObject != null)
      {
        int? objectID = eventArgs.ProxyObject.ObjectID;
        if (objectID.HasValue)
        {
          return eventArgs.ProxyObject.ObjectID.Value;
        }
      }
      return (int) (SqlSynchronizationServices.GetValueFromConflictRow("ObjectID", syncConflict) ?? 0);
    }

    /// <summary>
    /// Resolves the type in stages: proxy TypeName, then the ClassType column of the change rows,
    /// then a type looked up from the schema and table name of LocalChange, or RemoteChange if
    /// LocalChange is null. The result is "Type Unknown" when none of these resolves.
    /// </summary>
    private static string GetConflictClassType(DbSyncConflict conflict, ApplyChangeFailedEnhancedEventArgs eventArgs)
    {
      string classType = string.Empty;
      if (eventArgs != null && eventArgs.ProxyObject != null)
        classType = eventArgs.ProxyObject.TypeName;
      if (string.IsNullOrEmpty(classType))
      {
        string output = string.Empty;
        string tableSchema = string.Empty;
        classType = (string) SqlSynchronizationServices.GetValueFromConflictRow("ClassType", conflict);
        if (string.IsNullOrEmpty(classType))
        {
          classType = "Type Unknown";
          if (conflict.LocalChange != null)
            SqlSynchronizationServices.GetSchemaTableName(conflict.LocalChange, out tableSchema, out output);
          else if (conflict.RemoteChange != null)
            SqlSynchronizationServices.GetSchemaTableName(conflict.RemoteChange, out tableSchema, out output);
          if (!string.IsNullOrEmpty(output))
          {
            Type type = DataServiceEngine.Instance.FindTypeWithUDFTableName(output, tableSchema);
            if (null != type)
              classType = type.FullName;
          }
        }
      }
      return classType;
    }

    /// <summary>
    /// Queues one SynchronizationItem per problem scope, built from the scope's first class info
    /// holder. Download scopes already in the upload list are skipped so a scope is not added
    /// twice. The batch is then run through SynchronizationWorker with the current UTC time.
    /// </summary>
    private static void AutoDeleteConflicts()
    {
      AutoResolveConflictSynchronizationItems conflictSynchronizationItems = new AutoResolveConflictSynchronizationItems();
      foreach (string scopeName in SqlSynchronizationServices.UpLoadScopesWithProblems)
      {
        SynchronizationScope contentScope = SqlSynchronizationServices.ScopeContents[scopeName];
        SynchronizationItem synchronizationItem = new SynchronizationItem(SqlScopeUtilities.GetFirstClassInfoHolder(contentScope));
        conflictSynchronizationItems.Add(synchronizationItem);
      }
      foreach (string scopeName in SqlSynchronizationServices.DownloadScopesWithProblems)
      {
        if (!SqlSynchronizationServices.UpLoadScopesWithProblems.Contains(scopeName))
        {
          SynchronizationScope contentScope = SqlSynchronizationServices.ScopeContents[scopeName];
          SynchronizationItem synchronizationItem = new SynchronizationItem(SqlScopeUtilities.GetFirstClassInfoHolder(contentScope));
          conflictSynchronizationItems.Add(synchronizationItem);
        }
      }
      if (SqlSynchronizationServices.SyncOperationTraceSwitch.TraceInfo)
        Trace.WriteLine("SynchronizationConflicts begin autodelete.");
      SqlSynchronizationServices.SynchronizationWorker(conflictSynchronizationItems, DateTime.UtcNow, false);
    }

    /// <summary>
    /// Runs only while the application server is synchronizing. It walks all conflicts in pages of
    /// 200, keeping PageNumber at 1 and moving the "ObjectID &gt; ?" bound forward instead. Expired
    /// conflicts in each page are deleted in one persist call, and the method pauses 1.5 seconds
    /// between pages.
    /// </summary>
    private static void RemoveExpiredConflicts()
    {
      if (!ApplicationServerClient.Instance.ApplicationServer.IsSynchronizing)
        return;
      CollectionCriteria collectionCriteria = new CollectionCriteria(typeof(SynchronizationConflict).FullName, null, null)
      {
        PageNumber = 1,
        PageSize = 200,
        WhereClause = "ObjectID > ?"
      };
      // Set to each visited conflict's ObjectID, so the next query starts after the last one read
      // in this page.
      int objectID = 0;
      while (true)
      {
        collectionCriteria.Arguments = new object[1]
        {
          objectID
        };
        DataServiceCollection dataServiceCollection = DataServiceEngine.Instance.FindCollection(collectionCriteria);
        DataServiceObject dataServiceObject = null;
        foreach (DataServiceObject dso in dataServiceCollection)
        {
          SynchronizationConflict synchronizationConflict = (object) dso as SynchronizationConflict;
          objectID = synchronizationConflict.ObjectID;
          // The cutoff starts at the scope's down time, or MinValue when none is recorded.
          // DownloadAndUpload keeps it. UploadAndDownload replaces it with the up time, or now.
          // Any other parsed direction takes the earlier of the down and up times. Example: down
          // 10:00, up 09:00, direction "Upload" gives cutoff 09:00, so a conflict at 08:30 is
          // deleted and one at 09:30 is kept.
          DateTime cutoff = DateTime.MinValue;
          DateTime recordedTime;
          if (SqlSynchronizationServices.SynchronizationDownTimesByScope.TryGetValue(synchronizationConflict.ConflictScopeName, out recordedTime))
            cutoff = recordedTime;
          SyncDirectionOrder result;
          if (Enum.TryParse<SyncDirectionOrder>(synchronizationConflict.CurrentDirection, out result))
          {
            if (result != SyncDirectionOrder.DownloadAndUpload)
            {
              DateTime upTime = DateTime.UtcNow;
              if (SqlSynchronizationServices.SynchronizationUpTimesByScope.TryGetValue(synchronizationConflict.ConflictScopeName, out recordedTime))
                upTime = recordedTime;
              if (result == SyncDirectionOrder.UploadAndDownload)
                cutoff = upTime;
              else if (upTime < cutoff)
                cutoff = upTime;
            }
          }
          else
          {
            DateTime upTime = SqlSynchronizationServices.SynchronizationUpTimesByScope[synchronizationConflict.ConflictScopeName];
            if (upTime < cutoff)
              cutoff = upTime;
          }
          if (synchronizationConflict.ConflictDateTime < cutoff)
          {
            // The first expired conflict becomes the head, and later ones go into its Container,
            // so a single PersistObject deletes the whole page.
            dso.MarkForDeletion = true;
            if (dataServiceObject == null)
              dataServiceObject = synchronizationConflict;
            else
              dataServiceObject.Container.Add(synchronizationConflict);
          }
        }
        if (dataServiceObject != null)
        {
          DataServiceEngine.Instance.PersistObject(dataServiceObject);
          if (SqlSynchronizationServices.SyncOperationTraceSwitch.TraceInfo)
            Trace.WriteLine((1 + dataServiceObject.Container.Count).ToString() + " SynchronizationConflicts Deleted automatically.");
        }
        // The loop ends only when a page comes back empty, so one extra query follows the last
        // non-empty page.
        if (dataServiceCollection.Count <= 0)
          break;
        Thread.Sleep(1500);
      }
    }

    /// <summary>
    /// Skipped unless the server is synchronizing and not restored. Any problem scope in either
    /// direction means InSyncupStallingPlease, otherwise FullyStartedUp. The state is saved only
    /// when it differs from the current one, which avoids a redundant write.
    /// </summary>
    public void SetAppServerConflictStatus()
    {
      CoreApplicationServer appServer = ApplicationServerClient.Instance.ApplicationServer;
      if (!appServer.IsSynchronizing || appServer.IsSynchronizingRestored)
        return;
      ApplicationServerSynchronizationState serverSynchronizationState = SqlSynchronizationServices.DownloadScopesWithProblems.Count > 0 || SqlSynchronizationServices.UpLoadScopesWithProblems.Count > 0 ? ApplicationServerSynchronizationState.InSyncupStallingPlease : ApplicationServerSynchronizationState.FullyStartedUp;
      if (serverSynchronizationState == appServer.SynchronizationState)
        return;
      CoreApplicationServer.SaveSynchronizationState(appServer, serverSynchronizationState);
    }

    /// <summary>
    /// First adds the current scope to the problem list, passing true when the direction is
    /// DownloadAndUpload. It then sends the conflict fields and current scope to the
    /// CreateUpdateSyncConflict procedure. The DSOUDFMARKER tag is removed from the conflict
    /// object; the command itself takes only the listed fields.
    /// </summary>
    private static void InsertConflictIfUnique(SynchronizationConflict conflict)
    {
      SqlSynchronizationServices.AddScopeToList(SyncDirectionOrder.DownloadAndUpload == SqlSynchronizationServices._currentTasks.CurrentDirection);
      CreateUpdateSyncConflict command = new CreateUpdateSyncConflict(conflict.ConflictObjectID, conflict.ConflictObjectType, conflict.CurrentDirection, conflict.ErrorText, (int)conflict.ConflictType, conflict.ConflictObjectName, SqlSynchronizationServices.ScopeCurrentlySynching);
      if (conflict.Tag.ContainsKey(DSOUDFMARKER))
        conflict.Tag.Remove(DSOUDFMARKER);
      ServerResult serverResult = DataServiceEngine.Instance.ExecuteStoredProcedure(command);
      // Returns when the call had neither a fault nor an exception, or when error tracing is off;
      // a failure is only traced, never thrown.
      if (serverResult.Fault == null && serverResult.Exception == null || !SqlSynchronizationServices.SyncOperationTraceSwitch.TraceError)
        return;
      Trace.WriteLine("Failed to insert row in SyncConflict Table.");
    }

    /// <summary>
    /// Reads only the first row. It prefers LocalChange and falls back to RemoteChange when the
    /// local table lacks the column, has no rows or holds DBNull there. It returns null when
    /// neither supplies a value.
    /// </summary>
    private static object GetValueFromConflictRow(string columnName, DbSyncConflict conflict)
    {
      object obj = null;
      if (conflict.LocalChange != null && conflict.LocalChange.Columns.Contains(columnName) && (conflict.LocalChange.Rows.Count > 0 && !conflict.LocalChange.Rows[0].IsNull(columnName)))
        obj = conflict.LocalChange.Rows[0][columnName];
      else if (conflict.RemoteChange != null && conflict.RemoteChange.Columns.Contains(columnName) && (conflict.RemoteChange.Rows.Count > 0 && !conflict.RemoteChange.Rows[0].IsNull(columnName)))
        obj = conflict.RemoteChange.Rows[0][columnName];
      return obj;
    }

    /// <summary>
    /// Error conflicts are never treated as loops. Otherwise the rows of this conflict are compared
    /// by primary key with _rowsLastInConflict. On a match it sets Continue and clears the saved
    /// rows, so the next conflict is not compared against the same set.
    /// </summary>
    private static bool DetectAndFixConflictResolutionLoop(DbApplyChangeFailedEventArgs e)
    {
      if (e.Conflict.Type == DbConflictType.ErrorsOccurred)
        return false;
      DataRowCollection conflictRows = SqlSynchronizationServices.GetRowsLastInConflict(e.Conflict);
      if (conflictRows == null)
        return false;
      bool isLoop = SqlSynchronizationServices.ConflictRowsAreIdentical(SqlSynchronizationServices._rowsLastInConflict, conflictRows, e.Transaction);
      if (isLoop)
      {
        e.Action = ApplyAction.Continue;
        SqlSynchronizationServices._rowsLastInConflict = null;
        if (SqlSynchronizationServices.SyncOperationTraceSwitch.TraceInfo)
          Trace.WriteLine("Detected and aborted Conflict Resolution Infinite Loop");
      }
      return isLoop;
    }

    /// <summary>
    /// Null inputs or different counts give false, and two empty collections give true. Tables must
    /// share a name, compared case-insensitively. Rows are then paired by index and compared on the
    /// class's primary key columns only. Any exception, such as a missing key column, counts as not
    /// identical.
    /// </summary>
    private static bool ConflictRowsAreIdentical(DataRowCollection sourceRows, DataRowCollection checkRows, IDbTransaction transaction)
    {
      if (sourceRows == null || checkRows == null)
        return false;
      if (sourceRows.Count != checkRows.Count)
        return false;
      if (sourceRows.Count == 0)
        return true;
      if (!sourceRows[0].Table.TableName.Equals(checkRows[0].Table.TableName, StringComparison.OrdinalIgnoreCase))
        return false;
      ClassInfoHolder classInfo = SqlSynchronizationServices.GetClassInfoHolderFromDataRow(sourceRows[0], transaction);
      if (classInfo == null)
        return false;
      try
      {
        for (int index = 0; index < sourceRows.Count; ++index)
        {
          DataRow sourceRow = sourceRows[index];
          DataRow checkRow = checkRows[index];
          if (classInfo.PrimaryKeys.Any<string>((columnName => !SqlSynchronizationServices.ObjectValuesAreIdentical(sourceRow[columnName], checkRow[columnName]))))
            return false;
        }
      }
      catch (Exception ex)
      {
        if (SqlSynchronizationServices.SyncOperationTraceSwitch.TraceError)
          Trace.WriteLine(string.Format("ConflictRowsAreIdentical encountered an exception which it will treat as the rows not being identical.  {0}", ex));
        return false;
      }
      return true;
    }

    /// <summary>
    /// Compares every pair of rows at the same index on the class's sync columns, dropping names
    /// the source table does not have. If none remain, it compares all columns whose names do not
    /// start with "sync_".
    /// </summary>
    private static bool RowsAreIdentical(DataRowCollection sourceRows, DataRowCollection checkRows, IDbTransaction transaction)
    {
      if (sourceRows.Count != checkRows.Count)
        return false;
      if (sourceRows.Count == 0)
        return true;
      List<string> columnsOrProperties = SqlSynchronizationServices.GetSyncColumnsOrProperties(SqlSynchronizationServices.GetClassInfoHolderFromDataRow(sourceRows[0], transaction), false);
      if (columnsOrProperties.Count > 0)
      {
        DataColumnCollection columns = sourceRows[0].Table.Columns;
        // Walks backwards so RemoveAt does not shift entries not yet checked.
        for (int index = columnsOrProperties.Count - 1; index >= 0; --index)
        {
          if (!columns.Contains(columnsOrProperties[index]))
            columnsOrProperties.RemoveAt(index);
        }
      }
      if (columnsOrProperties.Count == 0)
      {
        columnsOrProperties = new List<string>();
        for (int index = 0; index < sourceRows[0].Table.Columns.Count; ++index)
        {
          if (!sourceRows[0].Table.Columns[index].ColumnName.StartsWith("sync_"))
            columnsOrProperties.Add(sourceRows[0].Table.Columns[index].ColumnName);
        }
      }
      for (int index = 0; index < sourceRows.Count; ++index)
      {
        DataRow sourceRow = sourceRows[index];
        DataRow checkRow = checkRows[index];
        if (columnsOrProperties.Any<string>((columnName => !SqlSynchronizationServices.ObjectValuesAreIdentical(sourceRow[columnName], checkRow[columnName]))))
          return false;
      }
      return true;
    }

    /// <summary>
    /// Two IComparable values are equal when CompareTo returns 0, so int 5 against int 5 gives
    /// true. Two arrays, such as byte[] values, must have the same length and equal elements,
    /// checked recursively. Anything else falls back to reference equality, which makes two
    /// DBNull.Value entries equal because DBNull is a singleton.
    /// </summary>
    private static bool ObjectValuesAreIdentical(object objectA, object objectB)
    {
      IComparable comparable1 = objectA as IComparable;
      IComparable comparable2 = objectB as IComparable;
      if (comparable1 != null && comparable2 != null)
        return comparable1.CompareTo(comparable2) == 0;
      if (objectA.GetType().IsArray && objectB.GetType().IsArray)
      {
        Array itemA = (Array) objectA;
        Array itemB = (Array) objectB;
        if (itemA.Length != itemB.Length)
          return false;
        // Uses the indexed Where overload so each element of itemA is paired with itemB at the
        // same position.
        return !itemA.Cast<object>().Where<object>(((t, index) => !SqlSynchronizationServices.ObjectValuesAreIdentical(itemA.GetValue(index), itemB.GetValue(index)))).Any<object>();
      }
      else
        return objectA == objectB;
    }

    /// <summary>
    /// Finds the class from the row's ClassType column, or from its schema and table name when that
    /// column is absent. If no type is found and the row has an int ObjectID, the full row is
    /// reloaded from its table and ClassType is retried. The method returns null when there is no
    /// ObjectID, no matching row, or still no type.
    /// </summary>
    private static ClassInfoHolder GetClassInfoHolderFromDataRow(DataRow row, IDbTransaction transaction)
    {
      Type type = null;
      if (row.Table.Columns.Contains("ClassType"))
      {
        if (row["ClassType"] != null)
          type = DataServiceEngine.Instance.FindTypeWithUDF(row["ClassType"].ToString());
      }
      else
      {
        string schemaName;
        string tableName;
        SqlSynchronizationServices.GetSchemaTableName(row.Table, out schemaName, out tableName);
        type = DataServiceEngine.Instance.FindTypeWithUDFTableName(tableName, schemaName);
      }
      if (null == type)
      {
        if (!row.Table.Columns.Contains("ObjectID"))
          return null;
        object intObjectId = row["ObjectID"];
        if (!(intObjectId is int))
          return null;
        StringBuilder sqlCommand = new StringBuilder("select *");
        sqlCommand.AppendFormat(" from {0} with (readuncommitted) where ObjectID=@objectID", row.Table.TableName);
        using (SqlCommand selectCommand = new SqlCommand())
        {
          // Runs on the sync transaction's own connection and transaction; a command on a
          // connection with a pending local transaction must have that transaction set.
          selectCommand.Connection = transaction.Connection as SqlConnection;
          selectCommand.Transaction = transaction as SqlTransaction;
          selectCommand.CommandText = sqlCommand.ToString();
          selectCommand.CommandType = CommandType.Text;
          selectCommand.Parameters.AddWithValue("@objectID", (int) intObjectId);
          using (SqlDataReader sqlDataReader = selectCommand.ExecuteReader())
          {
            if (!sqlDataReader.Read())
              return null;
            // Copies every column the row shares with the result back into the caller's DataRow,
            // overwriting its values before ClassType is read again.
            for (int ordinal = 0; ordinal < sqlDataReader.FieldCount; ++ordinal)
            {
              if (row.Table.Columns.Contains(sqlDataReader.GetName(ordinal)))
                row[sqlDataReader.GetName(ordinal)] = sqlDataReader.GetValue(ordinal);
            }
          }
        }
        if (row.Table.Columns.Contains("ClassType") && row["ClassType"] != null)
          type = DataServiceEngine.Instance.FindTypeWithUDF(row["ClassType"].ToString());
        if (null == type)
          return null;
      }
      return DataServiceEngine.Instance.GetClassInfo(type);
    }
    #endregion Methods
  }
}
