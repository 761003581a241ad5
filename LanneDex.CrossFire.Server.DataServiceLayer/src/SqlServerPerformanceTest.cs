/*
 * Measures SQL Server round-trip costs for the data service's connection string, and on a slave in
 * a multi-server setup for the master as well. Each run drops and recreates a scratch table, then
 * runs up to 1000 inserts and up to 1000 updates, each on a freshly opened connection.
 * ExecuteStatement times the connection open and the statement separately and returns one record
 * for each. RunTest merges these records through DataServiceEngine.AddPerformanceResults and caps
 * each loop at about ten seconds of summed time.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal class SqlServerPerformanceTest : IPerformanceTest
    {
        /// <summary>
        /// Returns two records, first the connect and then the statement. It reports connect plus
        /// statement milliseconds in elapsedMS.
        /// </summary>
        private static List<INotifier> ExecuteStatement(string stmt, string stmtName, string connString,
                                                        out long elapsedMS)
        {
            elapsedMS = 1;
            Stopwatch watch = new Stopwatch();
            List<INotifier> result = new List<INotifier>();
            SqlConnection conn = null;
            // Parsed only to put the server's DataSource into the record names.
            SqlConnectionStringBuilder connBuilder = new SqlConnectionStringBuilder(connString);

            try
            {
                // If Open throws, the exception leaves this method after the finally block
                // disposes the connection, and no result list is returned.
                CoreDSO dso = new CoreDSO();
                dso["Tries"] = 1;
                dso["Success"] = 0;
                dso["SuccessTime"] = 0L;
                dso["MaxTime"] = 0L;
                dso["Name"] = "SQL Connect DB=" + connBuilder.DataSource;
                result.Add(dso);

                watch.Restart();
                conn = new SqlConnection(connString);
                conn.Open();

                watch.Stop();
                elapsedMS = watch.ElapsedMilliseconds;
                dso["Success"] = 1;
                // Times are stored in Stopwatch ticks, with TimePerSecond set to
                // Stopwatch.Frequency, so seconds = ticks / frequency. For example, 50,000 ticks
                // at 10,000,000 per second is 5 ms.
                dso["SuccessTime"] = watch.ElapsedTicks;
                dso["MaxTime"] = watch.ElapsedTicks;
                dso["TimePerSecond"] = Stopwatch.Frequency;

                using (SqlCommand cmd = conn.CreateCommand())
                {
                    dso = new CoreDSO();
                    dso["Tries"] = 1;
                    dso["Success"] = 0;
                    dso["SuccessTime"] = 0L;
                    dso["MaxTime"] = 0L;
                    dso["TimePerSecond"] = Stopwatch.Frequency;
                    dso["Name"] = stmtName + " DB=" + connBuilder.DataSource;
                    cmd.CommandType = System.Data.CommandType.Text;
                    result.Add(dso);

                    cmd.CommandText = stmt;

                    watch.Restart();
                    // Errors from the statement are swallowed, so the run carries on to the next
                    // statement.
                    try
                    {
                        cmd.ExecuteNonQuery();
                        watch.Stop();
                    }
                    catch
                    {
                    }
                    dso["Success"] = 1;
                    dso["SuccessTime"] = watch.ElapsedTicks;
                    dso["MaxTime"] = watch.ElapsedTicks;
                    // elapsedMS now holds connect time plus statement time, and that sum is what
                    // RunTest adds against its ten-second budget.
                    elapsedMS += watch.ElapsedMilliseconds;
                }
            }
            finally
            {
                // conn is null only when the failure happened before the connection object was
                // created.
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            return result;
        }

        #region IPerformanceTest Members

        public List<INotifier> TestResult
        {
            get
            {
                // The connection string under test is the one registered for CoreOperator's class
                // info.
                ClassInfoHolder ci = DataServiceEngine.Instance.GetClassInfo(typeof(TORLEVO.Enterprise.Common.Services.CoreOperator));
                List<INotifier> result = new List<INotifier>();

                result.AddRange(RunTest(ci.ConnectionString));
                //Only if multiserver and slave we test the master connection string aswell.
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && !ApplicationServerClient.IsMaster)
                {
                    // The master's connection string is derived from the local one and goes
                    // through the same test sequence.
                    result.AddRange(RunTest(SqlSynchronizationServices.CreateMasterConnectionString(ci.ConnectionString)));
                }
                return result;
            }
        }

        /// <summary>
        /// The drop has to run first so that the create succeeds on a rerun, because the scratch
        /// table is left in place when the method ends.
        /// </summary>
        private List<INotifier> RunTest(string connString)
        {
            List<INotifier> result = new List<INotifier>();
            string stmt = @"if exists (select * from sys.tables as t inner join sys.schemas as s on s.schema_id = t.schema_id where t.name = '_perftest_' and s.name = 'dbo') begin " +
                " drop table [dbo].[_perftest_] end";

            long ElapsedMS = 0;
            DataServiceEngine.AddPerformanceResults(result, ExecuteStatement(stmt, "DropTestTable", connString, out ElapsedMS));

            // Name and Bit6 are NOT NULL, so the insert statement below supplies both.
            stmt = @"CREATE TABLE [dbo].[_perftest_]([ObjectID] [dbo].[ObjectReference] NULL, [Name] [nvarchar](100) NOT NULL, [Description] [nvarchar](500) NULL, [GUID] [uniqueidentifier] NULL, [ClassType] [nvarchar](300)  NULL, [Protected] [bit]  NULL, [PartitionID] [int] NULL, [LastModifiedTime] [datetime] NULL, [LastModifiedByID] [int]  NULL, [Enabled] [bit] NULL, [Int1] [int] NULL, [Bit1] [bit] NULL, [Text1] [nvarchar](256) NULL, [Text2] [nvarchar](256) NULL, [Text3] [nvarchar](3000) NULL," +
     "[Int2] [int] NULL, [Bit2] [bit] NULL, [Bit4] [bit] NULL, " +
	 "\t[Bit5] [bit] NULL, [Bit6] [bit] NOT NULL, [Text4] [nvarchar](3000) NULL, [Bit7] [bit] NULL, [DateTime1] [datetime] NULL, [DateTime2] [datetime] NULL," +
	 "[Bit8] [bit] NULL)";
            DataServiceEngine.AddPerformanceResults(result, ExecuteStatement(stmt, "CreateTestTable", connString, out ElapsedMS));

            // {0} is replaced with the loop counter. For i = 7 the row gets ObjectID, PartitionID,
            // LastModifiedByID, Int1 and Int2 all set to 7, and Name 'Name7'.
            string insertStmt = @"INSERT INTO [dbo].[_perftest_] ([ObjectID],[Name],[Description],[GUID],[ClassType],[Protected],[PartitionID],[LastModifiedTime],[LastModifiedByID],[Enabled],[Int1],[Bit1],[Text1],[Text2],[Text3],[Int2],[Bit2],[Bit4],[Bit5],[Bit6],[Text4],[Bit7],[DateTime1],[DateTime2],[Bit8]) VALUES " +
                @"({0}, 'Name{0}', 'Description{0}',NEWID(), 'Classtype{0}', 1,{0}, SYSDATETIME(), {0}, 1, {0}, 1, 'TEXT1 {0}', 'Text2 {0}', 'Text3 {0}', {0}, 1,1,1,1, 'text4 {0}', 1, SYSDATETIME(), SYSDATETIME(), 1)";

            long totalMS = 0;
            // Stops after 1000 rows or once the summed elapsed time reaches 10000 ms. For example,
            // at 25 ms per call the break fires after the 400th insert, leaving 400 rows.
            for (int i = 0; i < 1000; i++)
            {
                DataServiceEngine.AddPerformanceResults(result,
                                                        ExecuteStatement(string.Format(insertStmt, i), "InsertTestTable",
                                                                         connString, out ElapsedMS));
                totalMS += ElapsedMS;
                if (totalMS >= 10000)
                    break;
            }

            // The update has no WHERE clause, so each execution rewrites every inserted row, and
            // its cost grows with the number of inserts that ran.
            string updateStmt = @"UPDATE [dbo].[_perftest_]  SET [Name] = 'Name {0} Update' ,[Description] = 'Description {0} Update' ,[LastModifiedTime] = SYSDATETIME() ,[Text1] = 'TEXT1 {0} Update' ,[Text2] = 'TEXT2 {0} Update' ,[Text3] = 'TEXT3 {0} Update' ,[Text4] = 'TEXT4 {0} Update', [DateTime1] = SYSDATETIME(), [DateTime2] = SYSDATETIME()";
            // The budget restarts here, so the updates get their own ten seconds.
            totalMS = 0;
            for (int i = 0; i < 1000; i++)
            {
                DataServiceEngine.AddPerformanceResults(result,
                                                        ExecuteStatement(string.Format(updateStmt, i), "UpdateTestTable",
                                                                         connString, out ElapsedMS));
                totalMS += ElapsedMS;
                if (totalMS >= 10000)
                    break;
            }

            return result;
        }

        #endregion
    }
}
