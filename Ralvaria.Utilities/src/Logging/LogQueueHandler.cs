/*
 * Queues log entries from any thread and writes them in batches to a database table. When a batch
 * can't be stored, it goes to a text file instead. AddToDatabaseLog enqueues an entry and sets a
 * signal. A background thread waiting on that signal and a periodic timer both call
 * ProcessNextLogQueueIfPossible, and a non-blocking lock lets only one of them drain at a time.
 * Nothing is written until SetLogProcessedHandler supplies a database. Committed entries, now
 * carrying their ids, go to LogProcessedHandler. Failed batches go to the file log and
 * FileLogErrorHandler and are not re-queued.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.VisualBasic;
using Ralvaria.Utilities;

namespace Ralvaria.Utilities.Logging
{
    public class LogQueueHandler
    {
        /// <summary>
        /// Called with each committed batch on the timer or processing thread while the processing
        /// lock is held, so a slow handler delays the next batch.
        /// </summary>
        public static LogProcessedDelegate LogProcessedHandler;
        /// <summary>
        /// Receives the same text that AddEntriesToFileLog writes to the file, whether or not the
        /// file write succeeded.
        /// </summary>
        public static FileLogErrorDelegate FileLogErrorHandler;

        /// <summary>
        /// Null until SetLogProcessedHandler runs and again after ClearLogProcessedHandler; while
        /// null, every drain returns at once and entries stay queued.
        /// </summary>
        private static cDb m_db;
        /// <summary>
        /// Base folder under which AddToFileLog builds its log\ directory.
        /// </summary>
        private static string m_sDataPathForLogFiles = "";
        /// <summary>
        /// Inserted into the SQL text as is, while column values go through parameters; an empty
        /// name is replaced by server_logs at insert time.
        /// </summary>
        private static string m_tableName = "server_logs";

        /// <summary>
        /// Filled by any producer thread and emptied only by whichever caller holds processingLock.
        /// </summary>
        private static ConcurrentQueue<LogEntry> logQueue = new ConcurrentQueue<LogEntry>();
        /// <summary>
        /// Field initializers run before the static constructor, so the timer starts with this 100
        /// ms period until ConfigureProcessing changes it.
        /// </summary>
        private static int timerIntervalMs = 100; // Configurable timer interval
        /// <summary>
        /// Read per batch without configLock, so a new size takes effect from the next batch taken.
        /// </summary>
        private static int maxBatchSize = 100; // Configurable batch size
        private static readonly object configLock = new object();
        /// <summary>
        /// Taken with Monitor.TryEnter rather than lock, so a timer tick that finds a drain in
        /// progress returns instead of waiting behind it.
        /// </summary>
        private static readonly object processingLock = new object(); // Lock to ensure only one processing thread
        /// <summary>
        /// Auto-reset: each Set wakes one wait and resets, so several enqueues before the thread
        /// wakes cause a single drain pass, which empties the queue anyway.
        /// </summary>
        private static AutoResetEvent processingSignal = new AutoResetEvent(false); // Signal to wake up processing thread
        /// <summary>
        /// Calls the drain every interval on a thread-pool thread, even when no signal arrives.
        /// </summary>
        private static Timer tmr_logQueue;
        private static Thread processingThread;

        /// <summary>
        /// Enqueues without touching the database; the entry is written later by whichever caller
        /// next drains the queue.
        /// </summary>
        public static void AddToDatabaseLog(object sender, string sMsg, LOG_TYPE iType, LOG_SOURCE iSource)
        {
            LogEntry logEntry = new LogEntry(sender, iType, sMsg, iSource);
            logQueue.Enqueue(logEntry);
            processingSignal.Set(); // Signal the processing thread
        }

        public static void AddToDatabaseLog(string sMsg, LOG_TYPE iType, LOG_SOURCE iSource)
        {
            LogEntry logEntry = new LogEntry(iType, sMsg, iSource);
            logQueue.Enqueue(logEntry);
            processingSignal.Set(); // Signal the processing thread
        }

        /// <summary>
        /// Runs once, on first use of the class, so both null checks pass here. From then on the
        /// timer and the thread call the same drain method, and processingLock decides which one
        /// runs.
        /// </summary>
        static LogQueueHandler()
        {
            // Initialize class-level stuff
            if (tmr_logQueue == null)
            {
                tmr_logQueue = new Timer(ProcessNextLogQueueIfPossible, null, timerIntervalMs, timerIntervalMs);
            }
            
            // Start the dedicated processing thread
            if (processingThread == null)
            {
                processingThread = new Thread(ProcessingThreadLoop);
                // Background, so the endless loop doesn't keep the process alive at shutdown.
                processingThread.IsBackground = true;
                processingThread.Name = "LogQueueProcessingThread";
                processingThread.Start();
            }
        }

        /// <summary>
        /// Both values are checked before configLock is taken, so an invalid call changes nothing.
        /// Example: ConfigureProcessing(500, 50) makes the timer fire every 500 ms and drains in
        /// batches of at most 50.
        /// </summary>
        public static void ConfigureProcessing(int timerMs, int batchSize)
        {
            if (timerMs <= 0)
            {
                throw new ArgumentException("Timer interval must be greater than 0", nameof(timerMs));
            }
            if (batchSize <= 0)
            {
                throw new ArgumentException("Batch size must be greater than 0", nameof(batchSize));
            }

            lock (configLock)
            {
                timerIntervalMs = timerMs;
                maxBatchSize = batchSize;
                
                // Update the timer interval if it's already running
                tmr_logQueue?.Change(timerIntervalMs, timerIntervalMs);
            }
        }

        /// <summary>
        /// Runs forever on the background thread: a signal drains the queue, and a one-second
        /// timeout just loops again, leaving periodic work to the timer.
        /// </summary>
        private static void ProcessingThreadLoop()
        {
            while (true)
            {
                try
                {
                    // Wait for signal that items are available to process
                    if (processingSignal.WaitOne(1000)) // Timeout after 1 second
                    {
                        // Process available items
                        ProcessNextLogQueueIfPossible(null);
                    }
                }
                catch (ThreadAbortException)
                {
                    break; // Exit gracefully
                }
                catch (Exception ex)
                {
                    // Log error but continue processing
                    try
                    {
                        // Empty directory and file names make AddToFileLog build its default dated
                        // path; the error goes to the file, not the queue, so a failing drain
                        // can't feed itself.
                        string sDir = "", sFile = "", sErr = "";
                        bool boolDebugPrint = true, bAddDirDepth = true;
                        string sDateFormat = "yyyy_MM_dd";
                        
                        LogQueueHandler.AddToFileLog("Error in processing thread: " + ex.Message, 
                            ref sFile, ref sDir, ref sErr, ref boolDebugPrint, ref bAddDirDepth, ref sDateFormat);
                    }
                    catch
                    {
                        // Ignore logging errors
                    }
                }
            }
        }

        /// <summary>
        /// Enables database logging but keeps the current table name, which is server_logs unless
        /// the four-argument overload or a clear changed it.
        /// </summary>
        public static void SetLogProcessedHandler(LogProcessedDelegate lp, cDb db, string sDataPathForLogFiles)
        {
            m_sDataPathForLogFiles = sDataPathForLogFiles;
            m_db = db;
            LogProcessedHandler = lp;
        }

            /// <summary>
            /// Same as the overload above but also sets the target table.
            /// </summary>
            public static void SetLogProcessedHandler(LogProcessedDelegate lp, cDb db, string sTableName, string sDataPathForLogFiles)
        {
            m_sDataPathForLogFiles = sDataPathForLogFiles;
            m_db = db;
            m_tableName = sTableName;
            LogProcessedHandler = lp;
        }

        public static void SetFileLogErrorCallback(FileLogErrorDelegate callback)
        {
            FileLogErrorHandler = callback;
        }

        /// <summary>
        /// With m_db cleared every later drain returns at once, so new entries pile up in the queue
        /// until a database is set again.
        /// </summary>
        public static void ClearLogProcessedHandler()
        {
            LogProcessedHandler = null;
            FileLogErrorHandler = null;
            m_db = null;
            m_sDataPathForLogFiles = "";
            m_tableName = "";
        }

        /// <summary>
        /// Drains the queue batch by batch while holding processingLock. A caller that can't get
        /// the lock returns at once, because the holder keeps going until the queue is empty.
        /// </summary>
        private static void ProcessNextLogQueueIfPossible(object oret)
        {
            if (Monitor.TryEnter(processingLock))
            {
                try
                {
                    // Returning here still runs the finally below, which releases the lock, and
                    // leaves the entries queued.
                    if (m_db == null)
                        return;

                    // Keep processing until queue is empty
                    while (logQueue.Count > 0)
                    {
                        // Fresh each pass; it only receives entries after their insert succeeded
                        // and is cleared again if the transaction can't commit.
                        List<LogEntry> processedEntries = new List<LogEntry>();
                        // Snapshot that caps this batch. Example: with 250 queued and maxBatchSize
                        // 100, passes take 100, 100 and 50; entries added meanwhile are picked up
                        // later because the outer loop re-reads Count.
                        int queueCount = logQueue.Count;
                        if (queueCount > 0)
                        {
                            // Take up to batchSize entries
                            List<LogEntry> entriesToProcess = new List<LogEntry>();
                            LogEntry tempEntry = null;

                            while (entriesToProcess.Count < Math.Min(queueCount, maxBatchSize) && logQueue.TryDequeue(out tempEntry))
                            {
                                entriesToProcess.Add(tempEntry);
                            }

                            if (entriesToProcess.Count > 0)
                            {
                                bool batchSuccess = false;
                                // Declared outside the try so the finally can commit or roll back
                                // and close them whatever happened.
                                System.Data.Common.DbConnection conn = null;
                                System.Data.Common.DbTransaction trans = null;
                                // Exceptions reaching the catch below come from creating, opening
                                // or starting the transaction, since ProcessLogQueueBatch catches
                                // its own and returns false.
                                try
                                {
                                    // Create a transaction
                                    string cs = "";
                                    conn = m_db.CreateDbConnection(ref cs);
                                    conn.Open();
                                    // One transaction per batch, so a batch is stored completely
                                    // or not at all.
                                    trans = conn.BeginTransaction();

                                    // Process all entries in transaction
                                    batchSuccess = ProcessLogQueueBatch(entriesToProcess, conn, trans);
                                    // Entries count as processed before the commit; the finally
                                    // clears them again if the commit fails.
                                    if (batchSuccess)
                                    {
                                        // Track successfully processed entries
                                        processedEntries.AddRange(entriesToProcess);
                                    }
                                    else
                                    {
                                        // A failed batch is written to the file log instead and is
                                        // not put back into the queue.
                                        AddEntriesToFileLog(entriesToProcess, null);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Log error on failure
                                    batchSuccess = false;
                                    AddEntriesToFileLog(entriesToProcess, ex);
                                }
                                finally
                                {
                                    // Commit or rollback transaction
                                    if (trans != null)
                                    {
                                        // If Commit or Rollback throws, the catch clears
                                        // processedEntries so LogProcessedHandler never receives
                                        // them.
                                        try
                                        {
                                            // Commit only on success; otherwise roll back rows the
                                            // batch may have inserted and drop its entries from
                                            // the handler notification.
                                            if (batchSuccess)
                                                trans.Commit();
                                            else
                                            {
                                                trans.Rollback();
                                                processedEntries.Clear();
                                            }
                                            trans.Dispose();
                                            trans = null;
                                        }
                                        catch (Exception)
                                        {
                                            // If commit/rollback fails, clear processed entries
                                            processedEntries.Clear();
                                        }
                                    }
                                    if (conn != null)
                                    {
                                        // The connection may not be open if Open threw, so Close
                                        // is conditional while Dispose always runs.
                                        if (conn.State == System.Data.ConnectionState.Open)
                                            conn.Close();
                                        conn.Dispose();
                                    }
                                }
                            }
                        }

                        // Called once per committed batch, still inside the lock, with each
                        // entry's iID set to its database id.
                        if (processedEntries.Count > 0 && LogProcessedHandler != null)
                            LogProcessedHandler(processedEntries);
                    }

                    // Check if more items were added while we were processing
                    if (logQueue.Count > 0)
                    {
                        // The processing thread can consume a signal and then fail TryEnter while
                        // the timer holds the lock; this Set makes it try again for entries that
                        // arrived late.
                        processingSignal.Set(); // Signal for another cycle if needed
                    }
                }
                finally
                {
                    Monitor.Exit(processingLock);
                }
            }
            // If we couldn't get the lock, another thread is already processing, so just exit
        }

        /// <summary>
        /// Builds one message from the exception, or from a batch-failure line when ex is null,
        /// followed by two lines per entry: source and type, then its text. The message is written
        /// to the file log and passed to FileLogErrorHandler.
        /// </summary>
        private static void AddEntriesToFileLog(List<LogEntry> entries, Exception ex)
        {
            StringBuilder msg = new StringBuilder();
            if (ex != null)
            {
                msg.AppendLine("Error adding to log file:" + ex.Message.ToString());
                msg.AppendLine("Stack: " + ex.StackTrace);
            }
            else
                msg.AppendLine("Error: Batch processing failed for " + entries.Count.ToString() + " entries");

            foreach (LogEntry e in entries)
            {
                msg.Append(LogEntry.GetLogSourceName(e.iSource));
                msg.Append(" ");
                msg.Append(LogEntry.GetLogTypeName(e.iType) + "\r\n");
                msg.AppendLine(e.sMsg);
            }

            // Empty directory and file names make AddToFileLog build its default dated path under
            // m_sDataPathForLogFiles.
            string sFile = "", sDir = "", sErr = "";
            bool boolDebugPrint = true, bAddDirDepth = true;
            string sDateFormat = "yyyy_MM_dd";
            try
            {
                AddToFileLog(msg.ToString(), ref sFile, ref sDir, ref sErr, ref boolDebugPrint, ref bAddDirDepth, ref sDateFormat);
            }
            catch (Exception)
            {
                // The file log is unavailable; the callback below still receives the message
            }
            
            // Notify about file logging errors/issues
            if (FileLogErrorHandler != null)
            {
                try
                {
                    // Pass the error message to the callback
                    FileLogErrorHandler(msg.ToString());
                }
                catch
                {
                    // Ignore errors in the notification callback to prevent recursion
                }
            }
        }

        /// <summary>
        /// Inserts a batch over the caller's connection and transaction and writes each new id into
        /// the matching entry's iID. Returns false instead of throwing on any failure, leaving
        /// commit or rollback to the caller; an empty list counts as success.
        /// </summary>
        private static bool ProcessLogQueueBatch(List<LogEntry> entries, System.Data.Common.DbConnection conn, System.Data.Common.DbTransaction trans)
        {
            if (entries.Count == 0) return true;

            try
            {
                // Ensure table name is set
                if (string.IsNullOrEmpty(m_tableName)) m_tableName = "server_logs";

                // Build IDs collection
                List<int> ids = new List<int>();
                // SQL Server gets one multi-row INSERT whose OUTPUT clause returns the ids; every
                // other database type gets one INSERT per entry followed by a last-identity query.
                if (m_db.GetDBType() == DB_TYPES.SQLSERVER)
                {
                    // Build multi-row insert for SQL Server
                    StringBuilder sb = new StringBuilder();
                    sb.Append("INSERT INTO " + m_tableName + " (source,type,data,acknowledged,updated_at,created_at) OUTPUT INSERTED.id VALUES ");
                    List<System.Data.Common.DbParameter> parms = new List<System.Data.Common.DbParameter>();
                    for (int i = 0; i <= entries.Count - 1; i++)
                    {
                        if (i > 0) sb.Append(",");
                        // Parameter names carry the row index so they stay unique in one
                        // statement. Example: two entries produce
                        // (@source0,…,@created_at0),(@source1,…,@created_at1) with 12 parameters.
                        sb.Append("(@source" + i + ",@type" + i + ",@data" + i + ",@acknowledged" + i + ",@updated_at" + i + ",@created_at" + i + ")");
                        var e = entries[i];
                        parms.Add(m_db.NewDbParameter("source" + i.ToString(), System.Data.DbType.Int32, e.iSource));
                        parms.Add(m_db.NewDbParameter("type" + i.ToString(), System.Data.DbType.Int32, e.iType));
                        parms.Add(m_db.NewDbParameter("data" + i.ToString(), System.Data.DbType.String, e.sMsg));
                        // Only ERROR entries are stored as unacknowledged.
                        parms.Add(m_db.NewDbParameter("acknowledged" + i.ToString(), System.Data.DbType.Boolean, e.iType != LOG_TYPE.ERROR));
                        parms.Add(m_db.NewDbParameter("updated_at" + i.ToString(), System.Data.DbType.DateTime, e.updated_at));
                        parms.Add(m_db.NewDbParameter("created_at" + i.ToString(), System.Data.DbType.DateTime, e.created_at));
                    }
                    var cmd = m_db.NewDbCommand(sb.ToString(), conn);
                    cmd.Parameters.AddRange(parms.ToArray());
                    // Joins the batch transaction, so these rows commit or roll back with the rest
                    // of the batch.
                    cmd.Transaction = trans;
                    // SQL Server OUTPUT returns id rows
                    using (var rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            ids.Add(rdr.GetInt32(0));
                        }
                    }
                }
                else
                {
                    // Fallback: execute per-row insert (SQLite and others) and collect IDs using last inserted identity
                    StringBuilder sb = new StringBuilder();
                    List<System.Data.Common.DbParameter> parms = new List<System.Data.Common.DbParameter>();
                    // One parameter set is created with null values and reused for every row; each
                    // row fills in its own values.
                    sb.Append("INSERT INTO " + m_tableName + " (source,type,data,acknowledged,updated_at,created_at) VALUES(@source,@type,@data,@acknowledged,@updated_at,@created_at)");
                    parms.Add(m_db.NewDbParameter("source", System.Data.DbType.Int32, null));
                    parms.Add(m_db.NewDbParameter("type", System.Data.DbType.Int32, null));
                    parms.Add(m_db.NewDbParameter("data", System.Data.DbType.String, null));
                    parms.Add(m_db.NewDbParameter("acknowledged", System.Data.DbType.Boolean, null));
                    parms.Add(m_db.NewDbParameter("updated_at", System.Data.DbType.DateTime, null));
                    parms.Add(m_db.NewDbParameter("created_at", System.Data.DbType.DateTime, null));

                    foreach (var e in entries)
                    {
                        var cmd = m_db.NewDbCommand(sb.ToString(), conn);
                        cmd.Parameters.AddRange(parms.ToArray());
                        cmd.Parameters["source"].Value = e.iSource;
                        cmd.Parameters["type"].Value = e.iType;
                        cmd.Parameters["data"].Value = e.sMsg;
                        cmd.Parameters["acknowledged"].Value = (e.iType != LOG_TYPE.ERROR ? true : false);
                        cmd.Parameters["updated_at"].Value = e.updated_at;
                        cmd.Parameters["created_at"].Value = e.created_at;
                        cmd.ExecuteNonQuery();
                        // Clearing detaches the shared parameter objects from this command before
                        // the next row adds them to a new one.
                        cmd.Parameters.Clear();
                        // Reads the identity right after the insert, on the same connection and
                        // with the batch transaction.
                        int lastId = m_db.ExecuteScalarQuery(m_db.SQL_LAST_INSERTED_IDENTITY(), "", conn, trans, "");
                        ids.Add(lastId);
                    }
                }

                // A count mismatch means ids can't be paired with entries, so the batch is
                // reported as failed and rolled back.
                if (ids.Count != entries.Count)
                {
                    return false;
                }

                // Ids are paired with entries by position, in the order the reader or the per-row
                // loop produced them.
                for (int i = 0; i <= entries.Count - 1; i++)
                {
                    entries[i].iID = ids[i];
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Appends one timestamped line to a text log file. Blank sDir or sFile are filled with
        /// defaults and handed back through the ref parameters. Returns true on success; on failure
        /// it stores the message in sErr and rethrows.
        /// </summary>
        private static bool AddToFileLog(string sMsg, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue("")] ref string sFile, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue("")] ref string sDir, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue("")] ref string sErr, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(true)] ref bool boolDebugPrint, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(true)] ref bool bAddDirDepth, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue("yyyy_MM_dd")] ref string sDateFormat)
        {
            bool AddToFileLogRet = default;
            StreamWriter writer = null;
            try
            {
                // Example: a data path of D:\data gives D:\data\log\, plus a day folder named by
                // sDateFormat when bAddDirDepth is set. A doubled backslash from a trailing one on
                // the path collapses, and dashes in the folder name become nested folders, so
                // yyyy-MM-dd would give year\month\day.
                if (sDir == "")
                {
                    string sDirExtra = "";
                    if (bAddDirDepth)
                        sDirExtra = DateAndTime.Now.ToString(sDateFormat, System.Globalization.CultureInfo.InvariantCulture) + @"\";
                    sDir = (m_sDataPathForLogFiles + @"\log\").Replace(@"\\", @"\") + sDirExtra.Replace("-", @"\");
                }
                if (!Directory.Exists(sDir))
                    Directory.CreateDirectory(sDir);
                // The default name holds the date in yyyy-MM-dd, so a new file starts each day.
                if (sFile == "") sFile = "LOG-" + DateAndTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + ".txt";

                writer = new StreamWriter(sDir + sFile, true);
                writer.WriteLine(DateAndTime.Now.ToString("yyyy-MM-dd.HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + ": " + sMsg);
                // Closed here and again in the finally, which also covers failures before this
                // point; the second close has no effect.
                writer.Close();
                AddToFileLogRet = true;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                throw ex;
            }
            finally
            {
                if (writer != null)
                    writer.Close();
                writer?.Dispose();
            }
            return AddToFileLogRet;
        }

        /// <summary>
        /// Receives the failed-batch text composed by AddEntriesToFileLog.
        /// </summary>
        public delegate void FileLogErrorDelegate(string errorMessage);

        /// <summary>
        /// Receives the committed entries of one batch, each with its database iID set.
        /// </summary>
        public delegate void LogProcessedDelegate(List<LogEntry> lst);
    }
}
