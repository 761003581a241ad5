/*
 * Generic base for per-table managers that wrap a SQLiteDataStorage, which keeps records in memory
 * and queues changes on a change list until CommitChanges writes them. Every public operation runs
 * under this manager's Locker, so in-memory reads and queued changes for one storage never
 * interleave. Add and AddRange update memory, queue and commit in one step. Update and Delete
 * touch only memory, and AddToChangeList only queues. Save commits whatever is queued.
 */
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using System.Collections.Generic;

namespace LanneDex.NextGen.Server.GalveLio
{
    public abstract class SQLiteDataManagerBase<TRecord> where TRecord : SQLiteRecord
    {
        protected readonly SQLiteDataStorage<TRecord> DataStorage;
        /// <summary>
        /// Per-instance lock, so managers over different storages do not block each other.
        /// </summary>
        protected readonly object Locker = new object();

        protected SQLiteDataManagerBase(SQLiteDataStorage<TRecord> dataStorage)
        {
            DataStorage = dataStorage;
        }

        public void CreateTable()
        {
            lock (Locker)
            {
                DataStorage.CreateTable();
            }
        }

        public void AddToChangeList(TRecord record)
        {
            if (record == null)
            {
                return;
            }

            lock (Locker)
            {
                DataStorage.AddToChangeList(record);
            }
        }

        public void Add(TRecord record)
        {
            if (record == null)
            {
                return;
            }

            lock (Locker)
            {
                // Status Adding and command Add mark the record as an insert both in memory and in
                // the queue before the commit.
                record.Status = SQLiteRecordStatus.Adding;
                record.Command = ChangeListCommand.Add;
                DataStorage.UpdateInMemory(record);
                DataStorage.AddToChangeList(record);
                DataStorage.CommitChanges();
            }
        }

        /// <summary>
        /// Commits once for the whole batch, not per record; null entries are skipped, and a null
        /// collection does nothing.
        /// </summary>
        public void AddRange(IEnumerable<TRecord> records, SQLiteRecordStatus status = SQLiteRecordStatus.Adding)
        {
            if (records == null)
            {
                return;
            }

            lock (Locker)
            {
                foreach (var record in records)
                {
                    if (record != null)
                    {
                        record.Status = status;
                        record.Command = ChangeListCommand.Add;
                        DataStorage.UpdateInMemory(record);
                        DataStorage.AddToChangeList(record);
                    }
                }

                DataStorage.CommitChanges();
            }
        }

        public void Delete(TRecord record)
        {
            if (record == null)
            {
                return;
            }

            lock (Locker)
            {
                // Removes the record from memory only; nothing is queued here.
                DataStorage.DeleteFromMemory(record);
            }
        }

        public void Update(TRecord record)
        {
            if (record == null)
            {
                return;
            }

            lock (Locker)
            {
                DataStorage.UpdateInMemory(record);
            }
        }

        protected TRecord GetByKey(object key)
        {
            // A null key returns null without taking the lock.
            if (key == null)
            {
                return null;
            }

            TRecord record;
            lock (Locker)
            {
                record = DataStorage.GetFromMemory(key);
            }

            return record;
        }

        public List<TRecord> GetAll()
        {
            lock (Locker)
            {
                // The lock covers only fetching the list, not the caller's later use of it.
                return DataStorage.GetAllFromMemory();
            }
        }

        public void Initialize()
        {
            lock (Locker)
            {
                DataStorage.Initialize();
            }
        }

        public void MarkAllForDeletion()
        {
            lock (Locker)
            {
                // Queues deletion of everything before clearing memory; the queued deletion is
                // written only at the next commit from Save, Add or AddRange.
                DataStorage.MarkAllForDeletion();
                DataStorage.DeleteAllFromMemory();
            }
        }

        public void Save()
        {
            lock (Locker)
            {
                // Commit errors are logged and swallowed here, whereas Add and AddRange commit
                // without a catch, so their exceptions reach the caller.
                try
                {
                    DataStorage.CommitChanges();
                }
                catch (System.Exception ex)
                {
                    Loggers.SQLite.Error("AAL-E7730: " + ex.Message);
                }
            }
        }
    }
}
