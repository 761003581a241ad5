/*
 * Defines how a query string is built from an ODBC import source's configuration.
 */
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Objects.OdbcImportConfig
{
    public interface IODBCImportQuery
    {
        string ConstructQuery(ImportODBCSource.ConfigInfo config);
    }
}
