/*
 * Schedule-record manager offering one lookup, by schedule Guid, filtered in memory from GetAll.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class ScheduleManager : SQLiteDataManagerBase<SQLiteScheduleRecord>
    {
        private readonly SQLiteScheduleDataStorage _dataStorage;

        public ScheduleManager(SQLiteConnectionManager connectionManager) : base(new SQLiteScheduleDataStorage(connectionManager))
        {
            _dataStorage = (SQLiteScheduleDataStorage)DataStorage;
        }

        #region Public methods

        public List<SQLiteScheduleRecord> GetByScheduleGuid(Guid scheduleGuid)
        {
            // An empty Guid returns null rather than an empty list, so callers must check for
            // null. A Guid with no match returns an empty list.
            if (scheduleGuid == Guid.Empty)
                return null;

            return GetAll().Where(x => x.ScheduleGuid == scheduleGuid).ToList();
        }

        #endregion
    }
}
