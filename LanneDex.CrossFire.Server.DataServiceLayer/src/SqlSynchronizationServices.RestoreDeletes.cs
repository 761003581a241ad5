/*
 * Removes rows from a sync partner database when they are missing from a restored database,
 * limited to the partitions being fixed. DeleteFromPartnerIfNotInRestored finds the partner keys
 * that the restored data lacks and leaves out keys already recorded as fixed. For each remaining
 * key, RemovePossibleDependants first clears or deletes the rows that reference it, recursing
 * through DeleteItem. DeleteItems then deletes the keys themselves, and each one is dropped from
 * the partner key map and recorded as fixed. UDF definitions outside the SASforMAS restore mode go
 * instead to HandleSASDeletedUDFs, which asks the master application server to delete them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Transactions;
using TORLEVO.Enterprise.Common.Services;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal partial class SqlSynchronizationServices : ISynchronizationAbstraction, IDisposable
    {
        /// <summary>
        /// Maps a null column to a sentinel for each type: int.MinValue, DateTime.MinValue or
        /// Guid.Empty. Other types return the column value, or null when the column is null.
        /// </summary>
        private static object getRdrVal(SqlDataReader rdr, int ordinal, Type t)
        {
            // Guid has TypeCode.Object, so it cannot get its own case label and is matched by an
            // explicit type check under the Object case.
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Int32:
                    return rdr.IsDBNull(ordinal) ? int.MinValue : rdr.GetInt32(ordinal);
                case TypeCode.DateTime:
                    return rdr.IsDBNull(ordinal) ? DateTime.MinValue : rdr.GetDateTime(ordinal);
                case TypeCode.Object:
                    if (t == typeof(Guid))
                    {
                        return rdr.IsDBNull(ordinal) ? Guid.Empty : rdr.GetGuid(ordinal);
                    }
                    break;
            }
            // Reached by every other type, and by an Object type that is not Guid after the break.
            return rdr.IsDBNull(ordinal) ? null : rdr.GetValue(ordinal);
        }


        /// <summary>
        /// Deletes one row by its primary key, with one parameter per key part. Used by
        /// RemovePossibleDependants for rows that reference a deleted parent. SQL errors are only
        /// traced, so a row that cannot be deleted is left in place without stopping the caller.
        /// </summary>
        private static void DeleteItem(DBFixupKey pkey, SqlConnection connection, ClassInfoHolder cih)
        {
            SqlCommand delUpd = new SqlCommand
                                    {
                                       CommandTimeout = DBFixupTimeout,
                                       CommandType = CommandType.Text,
                                       Connection = connection
                                    };

            // This check runs before the try block, so the ApplicationException reaches the caller
            // instead of being swallowed like a SqlException.
            if (pkey.KeyPartCount != cih.PrimaryKeys.Length)
            {
                string msg = string.Format("DeleteItem expects a {0}-object primary key row, but was passed {1} objects.", cih.PrimaryKeys.Length, pkey.KeyPartCount);
                if (DBFixupTrace.TraceError)
                {
                    Trace.WriteLine(msg);
                }
                throw new ApplicationException(msg);
            }

            try
            {
                if (cih.PrimaryKeys.Length == 1)
                {
                    delUpd.CommandText = string.Format("delete from {0}.{1} where {2}=@key0",
                                                         cih.SchemaName,
                                                         cih.SyncTable,
                                                         cih.PrimaryKeys[0]);
                    // A null key part is sent as DBNull.Value, because AddWithValue with a plain
                    // null would not send a value for the parameter.
                    delUpd.Parameters.AddWithValue("@key0", pkey[0] ?? DBNull.Value);
                }
                else
                {
                    // For keys (A, B) the loop builds "delete from s.t where A=@key0 and B=@key1
                    // and ", and the Remove call below cuts the final " and " (5 characters).
                    StringBuilder backLoop = new StringBuilder();
                    backLoop.AppendFormat("delete from {0}.{1} where ", cih.SchemaName, cih.SyncTable);
                    for (int i = 0; i < cih.PrimaryKeys.Length; i++)
                    {
                        backLoop.AppendFormat("{0}=@key{1} and ", cih.PrimaryKeys[i], i);
                        delUpd.Parameters.AddWithValue("@key" + i, pkey[i] ?? DBNull.Value);
                    }
                    backLoop.Remove(backLoop.Length - 5, 5);
                    delUpd.CommandText = backLoop.ToString();
                }

                delUpd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // The statement text is traced with the error so the failing delete can be rerun
                // by hand.
                if (DBFixupTrace.TraceError)
                {
                    Trace.WriteLine(string.Format("DeleteItem could not delete from {0}.{1} because {2}", cih.SchemaName,
                                                  cih.SyncTable, ex));
                    Trace.WriteLine(string.Format("--query: {0}", delUpd.CommandText));
                }
            }
        }

        /// <summary>
        /// Deletes a batch of rows with one prepared command: the text and parameters are built
        /// once, and only the parameter values change for each key. Every key must have as many
        /// parts as the class has primary key columns, or nothing is deleted and an
        /// ApplicationException is thrown. An empty array returns at once.
        /// </summary>
        private void DeleteItems(DBFixupKey[] pkeys, SqlConnection connection, ClassInfoHolder cih)
        {
            if (pkeys.Length == 0)
            {
                return;
            }

            bool wrongKeyLen = pkeys.Any(k => k.KeyPartCount != cih.PrimaryKeys.Length);
            if (wrongKeyLen)
            {
                string msg = string.Format("DeleteItems expects a {0}-object primary key row, but was passed {1} objects.", cih.PrimaryKeys.Length,
                                          pkeys[0].KeyPartCount);
                if (DBFixupTrace.TraceError)
                {
                    Trace.WriteLine(msg);
                }
                throw new ApplicationException(msg);
            }

            using (SqlCommand delUpd = new SqlCommand())
            {
                delUpd.CommandType = CommandType.Text;
                delUpd.CommandTimeout = DBFixupTimeout;
                delUpd.Connection = connection;

                var binder = new StringBuilder();
                binder.AppendFormat("delete from {0}.{1} where ", cih.SchemaName, cih.SyncTable);

                foreach (string key in cih.PrimaryKeys)
                {
                    binder.AppendFormat("{0}=@{0} and ", key);
                    // Parameters are named after the key columns themselves, such as @Id, unlike
                    // DeleteItem's @key0, @key1 naming, and each one is declared as Int.
                    delUpd.Parameters.Add("@" + key, SqlDbType.Int);
                }
                // Removes the last "and " (4 characters), which leaves a harmless trailing space:
                // "where A=@A and B=@B ".
                binder.Remove(binder.Length - 4, 4);
                delUpd.CommandText = binder.ToString();

                // Each delete has its own try block, so one failing key is traced and the rest of
                // the batch still runs.
                foreach (DBFixupKey key in pkeys)
                {
                    try
                    {
                        for (int i = 0; i < key.KeyPartCount; ++i)
                        {
                            string index = "@" + cih.PrimaryKeys[i];
                            // Key parts are matched to parameters by position, so part i must
                            // belong to column PrimaryKeys[i].
                            delUpd.Parameters[index].Value = key[i];
                        }
                        delUpd.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        if (DBFixupTrace.TraceError)
                        {
                            Trace.WriteLine(string.Format("DeleteItems could not delete {0} from {1} because {2}",
                                                          GetRowDataForTrace(key, cih), cih.SyncTable, ex));
                        }
                    }
                }
            }
        }

        // if deleting a udf defintion, and the udf/classmap/di entry odesn't exist at all on partner (including related tables) just remove from the restored DB
        private void HandleSASDeletedUDFs(DBFixupKeyPartitionMap partnerKeys, ClassInfoHolder cih)
        {
            // Only CoreUdfFieldDef rows are handled here; other UDF-related classes fall through
            // with nothing done.
            if (cih.ObjectType == typeof(CoreUdfFieldDef))
            {
                // Collects partner keys only from partitions listed in _sasPartitionOnlyOnMas,
                // flattening every key in those partitions into one list.
                List<DBFixupKey> udfKeys =
                    partnerKeys.KeysByPartitions.Where(
                        t => _sasPartitionOnlyOnMas.Contains(t.Key)).SelectMany(t => t.Value).ToList();

                // The whole list is checked before any request is sent, so one bad key cancels
                // every deletion, not just its own.
                DBFixupKey mismatchedKey = udfKeys.FirstOrDefault(k => k.KeyPartCount != cih.PrimaryKeys.Length);

                if (mismatchedKey != null)
                {
                    string msg = string.Format("HandleSASDeletedUDFs expects a {0}-object primary key row, but was passed {1} objects.",
                                              cih.PrimaryKeys.Length, mismatchedKey.KeyPartCount);
                    if (DBFixupTrace.TraceError)
                    {
                        Trace.WriteLine(msg);
                    }
                    // Unlike DeleteItems, a key length mismatch here only returns, after tracing
                    // if enabled, and throws nothing.
                    return;
                }

                foreach (DBFixupKey key in udfKeys)
                {
                    // Builds an ObjectKey from the raw key parts so the delete can be expressed as
                    // an object-level request instead of SQL.
                    ObjectKey partnerUDFKey = new ObjectKey(typeof(CoreUdfFieldDef), key.KeyParts);
                    if (DBFixupTrace.TraceError)
                    {
                        Trace.WriteLine(string.Format("DBFixup deleting UDF defintion {0}", partnerUDFKey));
                    }
                    // The delete is sent as a "DeleteObject" ProxyRequest to the master
                    // application server, carrying this service's identity name. The partner
                    // database is not touched directly.
                    ServerResult result = ClientServerConnection.Instance.ServiceRequest(
                        typeof(IClientInterfaceEngine).FullName,
                        "ProxyRequest",
                        ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri,
                        new object[] { "DeleteObject", new object[] { partnerUDFKey }, DataServiceEngine.Instance.ServiceIdentity.Name });
                    // A failed request is only visible in the trace; nothing is retried, and the
                    // loop goes on with the next key.
                    if (DBFixupTrace.TraceError)
                    {
                        if (result.Exception != null || result.Fault != null)
                        {
                            string errorDetails = result.Exception != null ? result.Exception.ToString() : result.Fault.ToString();
                            Trace.WriteLine(string.Format("Dbfixup error deleting udf definition: {0}", errorDetails));
                        }
                    }
                }
            }
        }

        // deletes all items from partner that are not in the restored database
        private void DeleteFromPartnerIfNotInRestored(DBFixupKeyPartitionMap restoredDBKeys, DBFixupKeyPartitionMap partnerKeys, SqlConnection syncPartnerConn, ClassInfoHolder cih)
        {
            if (DBFixupTrace.TraceVerbose)
            {
                Trace.WriteLine(string.Format("DeleteFromPartnerIfNotInRestored for {0}.{1}", cih.SchemaName, cih.SyncTable));
            }

            bool udfsRelated = UDFRelatedClass(cih);
            // UDF definitions need special attention when the restore is not for the master server.
            if (udfsRelated && _restoreMode != RestoredDBSource.SASforMAS)
            {
                // UDF classes outside SASforMAS mode stop here, so they never reach the partition
                // filtering or SQL deletes below.
                HandleSASDeletedUDFs(partnerKeys, cih);
                return;
            }

            // Both key sets are limited to these partitions, so partner rows in other partitions
            // are never considered for deletion.
            int[] restoredServerPartitions = GetPartitionsToFix();
            IEnumerable<DBFixupKey> restoredDbInDivisionsKeys;
            if (udfsRelated)
            {
                // UDF definitions are not partition aware. They have a hard-coded partition of -1 forever.
                // So, the "respPartitionKeys" would always be empty.
                restoredDbInDivisionsKeys = partnerKeys.Keys;
            }
            else
            {
                restoredDbInDivisionsKeys =
                    partnerKeys.KeysByPartitions.Where(t => restoredServerPartitions.Contains(t.Key)).
                        SelectMany(t => t.Value);
            }

            // Materializing the keys once keeps the lazy LINQ query from being run again by Any
            // and by the filtering below.
            DBFixupKey[] respPartitionKeys = restoredDbInDivisionsKeys as DBFixupKey[] ?? restoredDbInDivisionsKeys.ToArray();
            if (!respPartitionKeys.Any())
            {
                return;
            }

            IEnumerable<DBFixupKey> activeRestoredDbKeys;
            if (udfsRelated)
            {
                // UDF definitions are not partition aware. They have a hard-coded partition of -1 forever.
                activeRestoredDbKeys = restoredDBKeys.Keys;
            }
            else
            {
                activeRestoredDbKeys =
                    restoredDBKeys.KeysByPartitions.Where(t => restoredServerPartitions.Contains(t.Key)).SelectMany(
                        t => t.Value);
            }

            // Example: partner partition keys {1, 2, 3} and restored keys {1, 3} give toDelete =
            // {2}.
            DBFixupKey[] toDelete = respPartitionKeys.Where(t => !activeRestoredDbKeys.Contains(t)).ToArray();
            if (toDelete.Length == 0)
            {
                return;
            }

            // Keys recorded as fixed by earlier calls for this class are removed from the list, so
            // an item is not deleted again.
            DBFixupKey[] fixedKeys = GetFixedItems(cih);
            if (fixedKeys.Length > 0)
            {
                toDelete = toDelete.Where(t => !fixedKeys.Contains(t)).ToArray();
                if (toDelete.Length == 0)
                {
                    return;
                }
            }

            // Dependants go first, so rows that reference the doomed keys are cleared or deleted
            // before the parents; otherwise foreign key constraints could fail the parent delete.
            foreach (DBFixupKey itemKey in toDelete)
            {
                RemovePossibleDependants(syncPartnerConn, itemKey, cih);
            }

            DeleteItems(toDelete, syncPartnerConn, cih);
            // Deleted keys leave the partner map and are recorded as fixed even if their own
            // delete failed, because DeleteItems only traces SQL errors.
            foreach (DBFixupKey itemKey in toDelete)
            {
                partnerKeys.Remove(itemKey);
                AddFixedItem(cih, itemKey);

                if (DBFixupTrace.TraceVerbose)
                {
                    Trace.WriteLine(string.Format("Deleting item ({0}) from {1} , restore mode={2}", GetRowDataForTrace(itemKey, cih), GetDBName(syncPartnerConn), Enum.GetName(typeof(RestoredDBSource), _restoreMode)));
                }
            }
        }

        /// <summary>
        /// Handles rows in other tables whose foreign keys point at itemKey's row, for every class
        /// whose grammar names this table and schema. A nullable reference column is set to null.
        /// If the column is not nullable, or the update fails with SQL error 515 (NULL not
        /// allowed), the referencing rows are deleted instead, after their own dependants are
        /// handled recursively.
        /// </summary>
        private static void RemovePossibleDependants(SqlConnection syncPartnerConn, DBFixupKey itemKey, ClassInfoHolder cih)
        {
            // A null or empty key means there is nothing to match, so the method returns.
            if (null == itemKey || itemKey.KeyPartCount == 0)
            {
                return;
            }

            // UDFs might have multiple primary keys, but the ForeignKey class supports configuring a single (GUID) propery
            if ((itemKey.KeyPartCount != 1) && !cih.Properties.Contains("GUID", StringComparer.OrdinalIgnoreCase))
            {
                if (DBFixupTrace.TraceWarning)
                {
                    Trace.WriteLine("RemovePossibleDependants called with multi-column primary key.  This is not supported since the ForeignKey class recognizes only a single property");
                }
                return;
            }

            // Find all classinfo rows which have foreign keys to my class
            var foreignKeysToMyClass = from myClassFKs in DataServiceEngine.Instance.ClassInfoMap
                                       from fk in myClassFKs.ProviderGrammar.ForeignKeys
                                       let fCih = DataServiceEngine.Instance.GetClassInfo(fk.LocalType)
                                       where fk.ForeignTable == cih.SyncTable &&
                                             fk.ForeignSchema == cih.SchemaName
                                       select new { fk, FCih = fCih };

            // Each referencing foreign key is handled on its own, and failures are traced per key,
            // so one failure does not stop the others.
            foreach (var fkToMyClass in foreignKeysToMyClass)
            {
                ClassInfoHolder fCih = fkToMyClass.FCih;
                ForeignKey fk = fkToMyClass.fk;

                SqlCommand query = new SqlCommand
                                       {
                                           CommandTimeout = DBFixupTimeout,
                                           Connection = syncPartnerConn,
                                           CommandType = CommandType.Text
                                       };

                StringBuilder strBld = new StringBuilder();

                // Stays true when the foreign key names no local property, so such references are
                // first tried as nullable.
                bool nullable = true;

                bool gridChecked = false;
                PersistentPropertyAttribute foreignProp = null;

                if (fk.LocalProperty != null)
                {
                    foreignProp = fCih.ProperyMap[fk.LocalProperty];
                    if (foreignProp != null)
                    {
                        nullable = foreignProp.Nullable;
                    }

                    // A Guid-typed local property means the reference is matched on the parent's
                    // FKguid instead of its first key part; this is the only way a multi-part key
                    // can be handled.
                    gridChecked = foreignProp != null && (foreignProp.DataType == typeof(Guid));
                }

                // A multi-part parent key referenced through a non-Guid column cannot be matched
                // by one value, so this foreign key is only traced and skipped.
                if ((itemKey.KeyPartCount != 1) && !gridChecked)
                {
                    // calld because of multi-column primary key, but doesn't work on GUIDS, rules this out
                    if (DBFixupTrace.TraceWarning)
                    {
                        Trace.WriteLine(string.Format("RemovePossibleDependants called with multi-column primary key, and GUID not used: {0}, {1}",
                                                      cih.SchemaTableName, fCih.SchemaTableName));
                    }
                }
                else
                {
                    if (nullable)
                    {
                        // update children in my class to remove reference to me, UNLESS THIS FKEY WOULD VIOLATE A CHECK CONSTRAINT THAT THE COLUMN MUSET BE NUILLABLE
                        // THAT CASE IS HANDLED IN THE REMOVAL HANDLER, BELOW
                        bool nullColCk = true;

                        // Produces "Update s.child set Col = null where Col = @key", which
                        // detaches the children and keeps their rows.
                        strBld.AppendFormat("Update {0}.{1} set {2} = null where {2} = ", fCih.SchemaName, fCih.SyncTable,
                                            fk.LocalColumn);

                        object parentKeyValue = itemKey[0];
                        // When the property is string-typed or Guid-typed, the value is chosen
                        // again: FKguid for Guid columns, otherwise the first key part as before.
                        if (foreignProp != null && foreignProp.DataType == typeof(string) || gridChecked)
                        {
                            parentKeyValue = gridChecked ? itemKey.FKguid : itemKey[0];
                        }

                        strBld.Append("@key");
                        query.Parameters.AddWithValue("@key", parentKeyValue ?? DBNull.Value);

                        query.CommandText = strBld.ToString();
                        try
                        {
                            query.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            SqlException sqlEx = ex as SqlException;
                            // Error 515 with class 16 and state 2 means the column rejected NULL,
                            // so nullColCk becomes false and control falls through to deleting the
                            // children. Any other error is traced, and this foreign key is then
                            // skipped.
                            if (sqlEx != null && sqlEx.Class == 16 && sqlEx.State == 2 && sqlEx.Number == 515)
                            {
                                nullColCk = false;
                            }
                            else if (DBFixupTrace.TraceWarning)
                            {
                                Trace.WriteLine(string.Format("Error in RemovePossibleDependents, setting fkey to null:  {0}",
                                                              ex));
                                Trace.WriteLine(string.Format("--query (null column): {0}", query.CommandText));
                            }
                        }

                        // A successful null-out, or an error other than 515, ends work on this
                        // foreign key; only the 515 case goes on to delete rows.
                        if (nullColCk)
                        {
                            continue;
                        }
                    }

                    // Deletion path: reached for non-nullable columns or after the 515 error. It
                    // first selects the primary keys of the referencing rows.
                    strBld.Clear();
                    strBld.Append("select ");

                    // The GUID column is also selected only when the class has a GUID property
                    // with no TypeOwner, so the child key gets an FKguid for its own recursive
                    // cascade.
                    bool fCihGuidHandling = fCih.Properties.Contains("GUID", StringComparer.OrdinalIgnoreCase) &&
                                            fCih.ProperyMap["GUID"].TypeOwner == null;
                    foreach (string columnName in fCih.PrimaryKeys)
                    {
                        strBld.AppendFormat("{0},", columnName);
                    }

                    if (fCihGuidHandling)
                    {
                        strBld.AppendFormat("{0},", fCih.ProperyMap["GUID"].SourceColumn);
                    }

                    // Removes the trailing comma, turning "select Id,Guid," into "select Id,Guid"
                    // before the from clause is added.
                    strBld.Remove(strBld.Length - 1, 1);
                    strBld.AppendFormat(" from {0}.{1} where {2}= @key", fCih.SchemaName, fCih.SyncTable, fk.LocalColumn);
                    query.Parameters.Clear();
                    // Parameters are cleared because the null-out attempt may already have added
                    // @key to this command.
                    query.Parameters.AddWithValue("@key", (gridChecked ? itemKey.FKguid : itemKey[0]) ?? DBNull.Value);

                    query.CommandText = strBld.ToString();
                    try
                    {
                        List<DBFixupKey> keysToDelete = new List<DBFixupKey>();
                        // All keys are read before any delete runs, so the reader is closed before
                        // the same connection is used for the nested commands.
                        using (SqlDataReader rdr = query.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                DBFixupKey key = new DBFixupKey();
                                for (int i = 0; i < fCih.PrimaryKeys.Length; i++)
                                {
                                    // Reading stops at the first null key column, so the key keeps
                                    // only the parts before it.
                                    if (rdr.IsDBNull(i))
                                    {
                                        break;
                                    }

                                    key.Add(getRdrVal(rdr, i, fCih.ProperyMap[fCih.PrimaryKeys[i]].DataType));
                                }

                                if (fCihGuidHandling)
                                {
                                    // The GUID was selected right after the key columns, so its
                                    // ordinal equals the number of primary keys.
                                    key.FKguid = rdr.GetGuid(fCih.PrimaryKeys.Length);
                                }
                                keysToDelete.Add(key);
                            }
                        }
                        foreach (DBFixupKey key in keysToDelete)
                        {
                            // The recursion goes depth-first, so grandchildren are cleared or
                            // deleted before their child row is removed by DeleteItem.
                            if (fCih.PrimaryKeys.Length == 1 || fCih.Properties.Contains("GUID", StringComparer.OrdinalIgnoreCase))
                            {
                                RemovePossibleDependants(syncPartnerConn, key, fCih);
                            }
                            DeleteItem(key, syncPartnerConn, fCih);
                        }
                    }
                    catch (SqlException ex)
                    {
                        if (DBFixupTrace.TraceError)
                        {
                            Trace.WriteLine(string.Format("Error in RemovePossibleDependants:  {0}", ex));
                            Trace.WriteLine(string.Format("--query: {0}", query.CommandText));
                        }
                    }
                }
            }
        }
    }
}
