/*
 * Declares an empty class that has only a public parameterless constructor.
 */
using System.Data.SqlClient;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Server.ClientInterfaceLayer
{
    class StoredProcedures
    {
        public StoredProcedures()
        {
        }

    }
}
