
/*
 * Binds the generic SQLite storage to schedule records and adds no behaviour of its own.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public class SQLiteScheduleDataStorage : SQLiteDataStorage<SQLiteScheduleRecord>
    {
        public SQLiteScheduleDataStorage(SQLiteConnectionManager connectionManager) : base(connectionManager)
        {
        }
    }
}
