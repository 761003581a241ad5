/*
 * Binds the generic SQL Compact storage to access-mode records and passes the shared connection
 * manager straight to the base storage.
 */
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System.Data.SqlServerCe;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class SqlCeAccessModeDataStorage : SqlCeDataStorage<SqlCeAccessModeRecord>
    {
        public SqlCeAccessModeDataStorage(SqlCeConnectionManager connectionManager)
            : base(connectionManager)
        {
        }
    }
}
