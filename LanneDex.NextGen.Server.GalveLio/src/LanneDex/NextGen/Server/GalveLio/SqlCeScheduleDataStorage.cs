/*
 * Binds the generic SQL Compact storage to schedule records and passes the shared connection
 * manager straight to the base storage.
 */
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class SqlCeScheduleDataStorage : SqlCeDataStorage<SqlCeScheduleRecord>
    {
        public SqlCeScheduleDataStorage(SqlCeConnectionManager connectionManager)
            : base(connectionManager)
        {
        }
    }
}
