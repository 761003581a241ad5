using System.Data;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.SqlTools.SqlSyncProvisionHelper;
using Xunit;

namespace ServerDataService.Tests
{
    /// <summary>
    /// Re-provisioning a UDF table for synchronization (116): each column is built from the grammar's type name
    /// as the synchronization services build it, and its SQL type is what the generated procedures' typed
    /// parameters and table columns are written with.
    /// </summary>
    public class UdfColumnTypeTests
    {
        private static string SqlType(DbType dbType, int sizeOrScale)
        {
            // as SqlSynchronizationServices does: "[decimal](18,0)" gives "decimal"
            string typeName = SqlServerGrammar.sqlDbType(dbType, 0, 0).Substring(1);
            typeName = typeName.Substring(0, typeName.IndexOf(']'));
            return new UDFColumn("Col", typeName, sizeOrScale, true).sqlTypeFormat;
        }

        [Fact]
        public void ColumnTypeKeepsSizeScaleAndMaxAsTheTableHasThem()
        {
            Assert.Equal(SqlServerGrammar.sqlDbType(DbType.String, 100, 0), SqlType(DbType.String, 100));
            Assert.Equal("[nvarchar](max)", SqlType(DbType.String, 5000));
            Assert.Equal(SqlServerGrammar.sqlDbType(DbType.String, 5000, 0), SqlType(DbType.String, 5000));
            // a string column with no size is written nvarchar(50), never nvarchar(0)
            Assert.Equal("[nvarchar](50)", SqlType(DbType.String, 0));
            Assert.Equal("[decimal](18,2)", SqlType(DbType.Decimal, 2));
            Assert.Equal("[varbinary](max)", SqlType(DbType.Binary, 16));
            Assert.Equal("[int]", SqlType(DbType.Int32, 4));
        }
    }
}
