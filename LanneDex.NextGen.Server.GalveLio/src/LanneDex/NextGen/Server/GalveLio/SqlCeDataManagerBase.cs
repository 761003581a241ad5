/*
 * Gives typed data managers one place to work on a record storage: every public operation runs
 * under this instance's Locker, so calls on one manager do not overlap. Add and AddRange set a
 * record's status and Add command, update the in-memory copy, queue the record and commit. Update
 * and Delete only touch memory, and Save commits whatever has been queued. Null records and keys
 * are ignored rather than rejected.
 */
using System;
using System.Collections.Generic;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;

namespace LanneDex.NextGen.Server.GalveLio
{
    public abstract class SqlCeDataManagerBase<TRecord> where TRecord : SqlCeRecord
    {
        protected readonly SqlCeDataStorage<TRecord> DataStorage;
        /// <summary>
        /// One lock per manager instance; it does not serialize work across different managers that
        /// share a connection.
        /// </summary>
        protected readonly object Locker = new object();

        protected SqlCeDataManagerBase(SqlCeDataStorage<TRecord> dataStorage)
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
                // Status and command are set before the record is queued, so the queued entry is
                // recognised as an insert. The commit follows at once, making each Add a separate
                // write.
                record.Status = SqlCeRecordStatus.Adding;
                record.Command = ChangeListCommand.Add;
                DataStorage.UpdateInMemory(record);
                DataStorage.AddToChangeList(record);
                DataStorage.CommitChanges();
            }
        }

        /// <summary>
        /// Callers may pass a different status. The command is always Add, null entries are
        /// skipped, and all records share a single commit at the end.
        /// </summary>
        public void AddRange(IEnumerable<TRecord> records, SqlCeRecordStatus status = SqlCeRecordStatus.Adding)
        {
            if (records == null)
            {
                return;
            }

            lock (Locker)
            {
                foreach (var record in records)
                {
                    if (record == null)
                    {
                        continue;
                    }

                    record.Status = status;
                    record.Command = ChangeListCommand.Add;
                    DataStorage.UpdateInMemory(record);
                    DataStorage.AddToChangeList(record);
                }

                DataStorage.CommitChanges();
            }
        }

        /// <summary>
        /// Unlike Add, no CommitChanges follows here; Delete and Update act only on the in-memory
        /// side.
        /// </summary>
        public void Delete(TRecord record)
        {
            if (record == null)
            {
                return;
            }
            lock (Locker)
            {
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

        /// <summary>
        /// A null key returns default(TRecord) without touching the storage.
        /// </summary>
        protected TRecord GetByKey(object key)
        {
            if (key == null)
            {
                return default(TRecord);
            }

            TRecord result;
            lock (Locker)
            {
                result = DataStorage.GetFromMemory(key);
            }
            return result;
        }

        public List<TRecord> GetAll()
        {
            lock (Locker)
            {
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

        /// <summary>
        /// The rows are marked for deletion before memory is cleared. The order matters because
        /// marking works from the records that are still held in memory.
        /// </summary>
        public void MarkAllForDeletion()
        {
            lock (Locker)
            {
                DataStorage.MarkAllForDeletion();

                DataStorage.DeleteAllFromMemory();
            }
        }

        /// <summary>
        /// Errors from the commit are logged and not rethrown, so callers cannot tell from this
        /// method whether the save succeeded.
        /// </summary>
        public void Save()
        {
            lock (Locker)
            {
                try
                {
                    DataStorage.CommitChanges();
                }
                catch (Exception ex)
                {
                    Loggers.SqlCE.Error(ex);
                }
            }
        }
    }
}
