using System;
using System.Data.SqlClient;
using System.Globalization;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Puts a SQL Server connection string into one comparable form: the builder's key names and order, upper
    /// case, and "LOCALHOST" for the local machine ("(local)", ".", or its name). With normalizeToCounter a local
    /// server without an instance name is taken as the SQLEXPRESS instance the service depends on.
    /// </summary>
    internal static class ConnectionStringHelper
    {
        internal static bool NormalizeConnectionString(string connectionString, bool normalizeToCounter, out string normalized)
        {
            normalized = string.Empty;
            SqlConnectionStringBuilder builder;
            try
            {
                builder = new SqlConnectionStringBuilder(connectionString);
            }
            catch (ArgumentException)
            {
                return false;
            }
            string dataSource = builder.DataSource ?? string.Empty;
            string server = dataSource;
            string instance = string.Empty;
            int slash = dataSource.IndexOf('\\');
            if (slash >= 0)
            {
                server = dataSource.Substring(0, slash);
                instance = dataSource.Substring(slash);
            }
            bool local = server == "." || server.Equals("(local)", StringComparison.OrdinalIgnoreCase)
                || server.Equals("localhost", StringComparison.OrdinalIgnoreCase)
                || server.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase);
            if (local)
            {
                if (normalizeToCounter && instance.Length == 0)
                {
                    instance = "\\SQLEXPRESS";
                }
                builder.DataSource = "LOCALHOST" + instance;
            }
            normalized = builder.ConnectionString.ToUpper(CultureInfo.InvariantCulture);
            return true;
        }
    }
}
