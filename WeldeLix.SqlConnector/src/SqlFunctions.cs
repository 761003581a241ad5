/*
 * Static SQL Server helpers whose connection settings come from DbParameters, loaded once by the
 * static constructor before first use.
 */
using System.Data;
using System.Data.SqlClient;
using FIPSCardLib;
using System.Security.Cryptography;



namespace WeldeLix.SqlConnector
{
    public static class SqlFunctions
    {

        private static string connectionString;

        static SqlFunctions()
        {
            DbParameters.GetDbConfig();
            connectionString = DbParameters.ConnectionString;
        }

        /// <summary>
        /// Card type 5 selects the GUID and any other type the FASC-N, returned as hex text.
        /// </summary>
        public static string getCredentialIdentifier(int cardType, byte[] fascn, byte[] guid)
        {
                return HexEncoding.ToString( (cardType == 5)? guid: fascn);
        }

        public static bool BulkCopy( string tableName, DataTable dataTable, string[] columnNames )
        {
            bool success = true;

            // KeepIdentity writes the identity values from the DataTable instead of letting the
            // server assign new ones.
            using( SqlBulkCopy bulkCopy = new SqlBulkCopy( DbParameters.ConnectionString, SqlBulkCopyOptions.KeepIdentity ) )
            {
                foreach( string columnName in columnNames )
                {
                    bulkCopy.ColumnMappings.Add( columnName, columnName );
                }

                bulkCopy.BulkCopyTimeout = 600;
                bulkCopy.DestinationTableName = tableName;
                bulkCopy.WriteToServer( dataTable );
            }

            // success never changes, so the method either returns true or throws from
            // WriteToServer.
            return success;
        }
    }
}
