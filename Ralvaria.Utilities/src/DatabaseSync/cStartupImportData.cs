/*
 * RunFullImport opens one source connection and one local connection and reuses both for every
 * mapping row. For each mapping it fetches the source rows through GetSelectDataSet and reads the
 * local column list. It then passes each row to ImportRow inside a single local transaction per
 * mapping. ImportRow builds parallel lists of field names and values and then either inserts a new
 * record or runs an UPDATE by id. Results leave only through LoggedEvent, RecordsAddedOrUpdated
 * and the bool return. Enabled and DataRowMappings must be set before RunFullImport is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Ralvaria.Utilities;
using Ralvaria.Utilities.Logging;

namespace Ralvaria.DatabaseSync
{
    /// <summary>
    /// One stored import (a startup_import_databases row): pulls rows from an outside database
    /// and writes them into the local tables. Each mapping row (startup_import_tables) names a
    /// local table_name and the import_sql run against the outside database; the selected
    /// columns are named after the local columns. Mappings run in the order given, so parents
    /// (users) come before the records that point at them (badges).
    /// A row is matched to a local record by external_id: found, it is updated; new, it is
    /// inserted. A record with a user_id column whose row gives no user_id is tied to its owner
    /// through external_data, which holds the owner's external_id in users.
    /// </summary>
    public class cStartupImportData
    {
        /// <summary>
        /// sender is the object passed to RunFullImport, or this instance when none is given.
        /// </summary>
        public delegate void LoggedEventEventHandler(object sender, string sMsg, LOG_TYPE iType);
        public event LoggedEventEventHandler LoggedEvent;

        /// <summary>
        /// Raised once per mapping that reached its commit, with the count of rows written, which
        /// can be 0.
        /// </summary>
        public delegate void RecordsAddedOrUpdatedEventHandler(object sender, string sTableName, int iRecords);
        public event RecordsAddedOrUpdatedEventHandler RecordsAddedOrUpdated;

        /// <summary>
        /// m_dbSource is built from the constructor's type and connection string; m_dbLocal is the
        /// caller's instance, shared with it.
        /// </summary>
        private readonly cDb m_dbSource;
        private readonly cDb m_dbLocal;

        /// <summary>The startup_import_tables rows of this import.</summary>
        public DataRowCollection DataRowMappings { get; set; }

        /// <summary>RunFullImport does nothing until this is set.</summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Nothing is opened here; connections are created on each GetSelectDataSet or
        /// RunFullImport call.
        /// </summary>
        public cStartupImportData(string sConnectionType, string sConnectionString, cDb dbLocal)
        {
            m_dbSource = new cDb(sConnectionString, sConnectionType);
            m_dbLocal = dbLocal;
        }

        /// <summary>
        /// Runs sSQL against the outside database. Returns null with the reason in sErr when the
        /// connection or the query fails. A connection that is passed in stays open.
        /// </summary>
        public DataSet GetSelectDataSet(string sSQL, ref string sErr, DbConnection conn, DbTransaction trans)
        {
            // bOwnConn records who owns the connection, so finally closes only a connection this
            // method created.
            bool bOwnConn = conn == null;
            try
            {
                if (bOwnConn)
                {
                    conn = m_dbSource.CreateDbConnection(ref sErr);
                    // CreateDbConnection leaves its reason in sErr when it returns null.
                    if (conn == null)
                        return null;
                    conn.Open();
                }
                DbCommand cmd = m_dbSource.NewDbCommand(sSQL, conn, trans);
                // NewDbCommand returns null for a connection type it does not handle.
                if (cmd == null)
                {
                    sErr = "Unsupported connection type: " + m_dbSource.ConnectionType();
                    return null;
                }
                var ds = new DataSet();
                using (cmd)
                {
                    // With an open connection, DbDataAdapter.Fill leaves it open, so a connection
                    // passed in stays usable for the next mapping.
                    m_dbSource.NewDbDataAdapter(cmd).Fill(ds);
                }
                return ds;
            }
            catch (Exception ex)
            {
                // Any failure, including a bad import_sql, reaches the caller only as a null
                // result with the message in sErr.
                sErr = ex.Message;
                return null;
            }
            finally
            {
                if (bOwnConn && conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
        }

        public bool RunFullImport(object sender = null)
        {
            // Defaults sender to this instance for the events.
            sender = sender ?? this;
            if (!Enabled)
            {
                LoggedEvent?.Invoke(sender, "Import is not enabled", LOG_TYPE.WARNING);
                return false;
            }
            // A null or empty mapping list stops the import before any connection is made.
            if (DataRowMappings == null || DataRowMappings.Count == 0)
            {
                LoggedEvent?.Invoke(sender, "Import has no tables", LOG_TYPE.WARNING);
                return false;
            }

            bool bSuccess = true;
            string sErr = "";
            // Both creations write into the same sErr, so the logged reason is whatever the
            // failing call left there.
            DbConnection connSource = m_dbSource.CreateDbConnection(ref sErr);
            DbConnection connLocal = m_dbLocal.CreateDbConnection(ref sErr);
            if (connSource == null || connLocal == null)
            {
                LoggedEvent?.Invoke(sender, "Import connection failed: " + sErr, LOG_TYPE.ERROR);
                return false;
            }
            try
            {
                // Both connections are opened once here and reused by every mapping and row below.
                connSource.Open();
                connLocal.Open();
                foreach (DataRow drMapping in DataRowMappings)
                {
                    // table_name is trimmed because it is pasted into SQL and compared with column
                    // lists; import_sql is passed as stored.
                    string sTable = modGeneral.NullToString(drMapping["table_name"], "").Trim();
                    string sSQL = modGeneral.NullToString(drMapping["import_sql"], "");
                    // sErr is cleared so the logged reason belongs to this mapping alone.
                    sErr = "";
                    DataSet ds = GetSelectDataSet(sSQL, ref sErr, connSource, null);
                    // A failed query skips only this mapping; later mappings still run, but the
                    // result becomes false.
                    if (ds == null || ds.Tables.Count == 0)
                    {
                        LoggedEvent?.Invoke(sender, "Import of " + sTable + " failed: " + sErr, LOG_TYPE.ERROR);
                        bSuccess = false;
                        continue;
                    }

                    // The local column list is read outside any transaction; without external_id
                    // no row could be matched, so the mapping is skipped.
                    List<string> lstLocalFields = m_dbLocal.GetTableFieldsList(sTable, connLocal, null);
                    // List.Contains compares ordinally, so the local column must be spelled
                    // exactly external_id.
                    if (lstLocalFields.Count == 0 || !lstLocalFields.Contains("external_id"))
                    {
                        LoggedEvent?.Invoke(sender, "Import of " + sTable + " failed: the local table has no external_id", LOG_TYPE.ERROR);
                        bSuccess = false;
                        continue;
                    }

                    int iRecords = 0;
                    // One transaction covers the whole mapping. Failed rows are logged and
                    // skipped, and it is committed anyway. For example, with 10 rows of which 2
                    // fail, 8 are kept, iRecords is 8 and RunFullImport returns false.
                    DbTransaction trans = connLocal.BeginTransaction();
                    foreach (DataRow drSource in ds.Tables[0].Rows)
                    {
                        sErr = "";
                        if (ImportRow(sTable, lstLocalFields, drSource, connLocal, trans, ref sErr))
                        {
                            iRecords++;
                        }
                        else
                        {
                            LoggedEvent?.Invoke(sender, "Import of a " + sTable + " row failed: " + sErr, LOG_TYPE.ERROR);
                            bSuccess = false;
                        }
                    }
                    trans.Commit();
                    LoggedEvent?.Invoke(sender, "Imported " + iRecords.ToString() + " " + sTable, LOG_TYPE.INFORMATION);
                    // Fires after the commit, so listeners see rows that are already stored.
                    RecordsAddedOrUpdated?.Invoke(sender, sTable, iRecords);
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation is passed on unchanged; finally still closes both connections.
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception ends the loop, so the remaining mappings do not run and the
                // current transaction is not committed.
                LoggedEvent?.Invoke(sender, "Import failed: " + modGeneral.GetExceptionText(ex, 25), LOG_TYPE.ERROR);
                bSuccess = false;
            }
            finally
            {
                // Both connections are closed here whether the loop finished or threw.
                connSource.Close();
                connSource.Dispose();
                connLocal.Close();
                connLocal.Dispose();
            }
            // True only when every mapping and every row succeeded.
            return bSuccess;
        }

        /// <summary>
        /// Writes one source row into sTable: the row's columns that the local table has are
        /// copied (never id), matched on external_id.
        /// </summary>
        private bool ImportRow(string sTable, List<string> lstLocalFields, DataRow drSource, DbConnection conn, DbTransaction trans, ref string sErr)
        {
            // cols are the columns the import_sql returned, named after local columns.
            DataColumnCollection cols = drSource.Table.Columns;
            // A row without an external_id column, or with a blank value, cannot be matched and is
            // rejected.
            string sExternalID = cols.Contains("external_id") ? modGeneral.NullToString(drSource["external_id"], "").Trim() : "";
            if (sExternalID == "")
            {
                sErr = "no external_id";
                return false;
            }

            var lsFields = new List<string>();
            var loData = new List<object>();
            foreach (DataColumn col in cols)
            {
                // Matching ignores case and keeps the local spelling; a source column "Badge_No"
                // is written to the local "badge_no".
                string sField = lstLocalFields.Find(f => string.Equals(f, col.ColumnName, StringComparison.OrdinalIgnoreCase));
                // The code skips columns the local table lacks and the id column, so the local id
                // is never overwritten. When two source columns map to the same local column, the
                // first one wins.
                if (sField == null || sField == "id" || lsFields.Contains(sField))
                    continue;
                lsFields.Add(sField);
                // The trimmed external_id is stored, so the lookup on the next import compares the
                // same text.
                loData.Add(sField == "external_id" ? sExternalID : drSource[col]);
            }

            // The owner is resolved only when the local table has user_id, the row did not supply
            // it, and the row carries external_data.
            if (lstLocalFields.Contains("user_id") && !lsFields.Contains("user_id") && cols.Contains("external_data"))
            {
                string sOwner = modGeneral.NullToString(drSource["external_data"], "").Trim();
                lsFields.Add("user_id");
                // Blank external_data writes -1. Otherwise the users id is found by external_id
                // through conn and trans, so users written earlier in this run are visible.
                loData.Add(sOwner == "" ? -1 : m_dbLocal.GetIDFromField(sOwner, "users", "external_id", -1, false, conn, trans));
            }

            // One timestamp serves both updated_at and created_at, so a newly inserted record gets
            // equal values.
            object oNow = cDb.UtcNowForDBInsert();
            // The source's own updated_at is kept when supplied; otherwise the import time is
            // used.
            if (lstLocalFields.Contains("updated_at") && !lsFields.Contains("updated_at"))
            {
                lsFields.Add("updated_at");
                loData.Add(oNow);
            }

            // The existing local record is found by external_id within the same transaction; -1 is
            // taken as no match.
            int iID = m_dbLocal.GetIDFromField(sExternalID, sTable, "external_id", -1, true, conn, trans);
            // created_at is added only on insert, so an update keeps the record's original
            // creation time.
            if (iID == -1)
            {
                if (lstLocalFields.Contains("created_at") && !lsFields.Contains("created_at"))
                {
                    lsFields.Add("created_at");
                    loData.Add(oNow);
                }
                int iRows = 0;
                int iNewID = -1;
                // The insert's success and sErr are returned; the row count and new id are not
                // used.
                return m_dbLocal.InsertRecord(lsFields, loData, sTable, ref iRows, ref conn, ref trans, ref sErr, false, ref iNewID);
            }

            // The update path runs on the same connection and transaction as the lookup.
            DbCommand cmd = m_dbLocal.NewDbCommand("", conn, trans);
            using (cmd)
            {
                string sSet = "";
                for (int i = 0; i < lsFields.Count; i++)
                {
                    // Builds "a=@a, b=@b" from the local column names. For example, badge_no and
                    // updated_at give "badge_no=@badge_no, updated_at=@updated_at".
                    sSet += (i == 0 ? "" : ", ") + lsFields[i] + "=@" + lsFields[i];
                    // A null value is bound as DBNull.Value, since a parameter holding null is not
                    // sent as SQL NULL.
                    m_dbLocal.AddNewDBParameter(ref cmd, "@" + lsFields[i], loData[i] ?? DBNull.Value);
                }
                // The matched record's id is bound under its own parameter name, apart from the
                // column parameters.
                m_dbLocal.AddNewDBParameter(ref cmd, "@import_record_id", iID);
                cmd.CommandText = "UPDATE " + sTable + " SET " + sSet + " WHERE id=@import_record_id";
                try
                {
                    // An update that touches no row counts as a failure.
                    return cmd.ExecuteNonQuery() > 0;
                }
                catch (Exception ex)
                {
                    // Update errors are reported through sErr like insert errors, and the row is
                    // counted as failed.
                    sErr = ex.Message;
                    return false;
                }
            }
        }
    }
}
