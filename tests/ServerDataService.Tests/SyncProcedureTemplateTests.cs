using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanneDex.SqlTools.SqlSyncProvisionHelper;
using Xunit;

namespace ServerDataService.Tests
{
    /// <summary>
    /// Re-provisioning a UDF table (101 ReProvisionUDFClass -> 116 GenerateUDFUpdateSqlScripts) drops the table's
    /// procedures and table type, then runs each SQL template filled by SqlProcModifier.CreateProcAndReplaceTags.
    /// The templates are filled here with the arguments GenerateUDFUpdateSqlScripts passes (its scope update needs a
    /// database, so the private filler is called as it calls it).
    /// </summary>
    public class SyncProcedureTemplateTests
    {
        private static readonly string[] Tags =
        {
            "EXISTING_SCHEMA", "EXISTING_TABLE", "PARTITION_TABLE", "ALL_FIELDS_", "ALLFIELDS_",
            "BASE_EXISTING_SYNC_COLUMN_LIST", "OBJECT_ID_STRINGINDEXVALUE",
        };

        private static string Fill(string template)
        {
            // a UDF table of Personnel: as GenerateUDFUpdateSqlScripts, sorted columns, ObjectID's parameter by its place
            var columns = new List<UDFColumn>
            {
                new UDFColumn("ObjectID", "int", 0, false),
                new UDFColumn("Badge", "nvarchar", 40, true),
                new UDFColumn("Amount", "decimal", 2, true),
            };
            columns.Sort();
            var names = columns.Select(c => c.Name).ToList();
            string objectIdParam = "@P_" + (names.IndexOf("ObjectID") + 1);
            MethodInfo fill = typeof(SqlProcModifier).GetMethod("CreateProcAndReplaceTags", BindingFlags.NonPublic | BindingFlags.Static);
            string udfName = "PersonnelUDF";
            return (string)fill.Invoke(null, new object[]
            {
                "dbo".ToUpperInvariant(), udfName.ToUpperInvariant(), names, names, template, columns, false,
                udfName.Substring(0, udfName.Length - 3).ToUpperInvariant(), true, objectIdParam, false, false,
            });
        }

        [Fact]
        public void EachTemplateIsTheCreateOfItsObjectWithEveryTagFilled()
        {
            // the names SqlScopeUtilities drops before the templates run: procedures [Sync].[schema_table_kind],
            // selectchanges in the table's schema, the table type in Sync, triggers [schema].[schema_table_kind_trigger]
            var expected = new Dictionary<string, string>
            {
                { "BulkType", "CREATE TYPE [Sync].[DBO_PERSONNELUDF_BulkType] AS TABLE" },
                { "SelChngProc", "CREATE PROCEDURE [DBO].[PERSONNELUDF_selectchanges]" },
                { "SelChngProcUdfTrackingPartitionID", "CREATE PROCEDURE [DBO].[PERSONNELUDF_selectchanges]" },
                { "SelRowProc", "CREATE PROCEDURE [Sync].[DBO_PERSONNELUDF_selectrow]" },
                { "InsProc", "CREATE PROCEDURE [Sync].[DBO_PERSONNELUDF_insert]" },
                { "UpdProc", "CREATE PROCEDURE [Sync].[DBO_PERSONNELUDF_update]" },
                { "DelProc", "CREATE PROCEDURE [Sync].[DBO_PERSONNELUDF_delete]" },
                { "InsMetaProc", "CREATE PROCEDURE [Sync].[DBO_PERSONNELUDF_insertmetadata]" },
                { "UpdMetaProc", "CREATE PROCEDURE [Sync].[DBO_PERSONNELUDF_updatemetadata]" },
                { "DelMetaProc", "CREATE PROCEDURE [Sync].[DBO_PERSONNELUDF_deletemetadata]" },
                { "BulkInsProc", "CREATE PROCEDURE [Sync].[DBO_PERSONNELUDF_bulkinsert]" },
                { "BulkUpdProc", "CREATE PROCEDURE [Sync].[DBO_PERSONNELUDF_bulkupdate]" },
                { "BulkDelProc", "CREATE PROCEDURE [Sync].[DBO_PERSONNELUDF_bulkdelete]" },
                { "InsTrig", "CREATE TRIGGER [DBO].[DBO_PERSONNELUDF_insert_trigger] ON [DBO].[PERSONNELUDF] FOR INSERT" },
                { "UpdTrig", "CREATE TRIGGER [DBO].[DBO_PERSONNELUDF_update_trigger] ON [DBO].[PERSONNELUDF] FOR UPDATE" },
                { "DelTrig", "CREATE TRIGGER [DBO].[DBO_PERSONNELUDF_delete_trigger] ON [DBO].[PERSONNELUDF] FOR DELETE" },
            };
            foreach (var pair in expected)
            {
                string sql = Fill(pair.Key);
                Assert.StartsWith(pair.Value, sql);
                foreach (string tag in Tags)
                    Assert.False(sql.Contains(tag), pair.Key + " keeps " + tag);
                if (pair.Key != "BulkType")
                    Assert.Contains("[Sync].[DBO_PERSONNELUDF_tracking]", sql);
            }
            // the select changes query itself: the table's changes from its tracking table
            Assert.StartsWith("SELECT [side].[ObjectID], [base].[Amount],\n[base].[Badge], [side].[sync_row_is_tombstone]", Fill("SelectChanges").Replace("\r\n", "\n"));
        }

        [Fact]
        public void ColumnListsAndParametersLineUpWithTheSortedColumns()
        {
            // sorted: Amount @P_1, Badge @P_2, ObjectID @P_3
            string insert = Fill("InsProc").Replace("\r\n", "\n");
            Assert.Contains("@P_1 [decimal](18,2),\n@P_2 [nvarchar](40),\n@P_3 [int],\n@sync_row_count [int] OUTPUT", insert);
            Assert.Contains("WHERE [ObjectID] = @P_3)", insert);
            Assert.Contains("INSERT INTO [DBO].[PERSONNELUDF] ([Amount],\n[Badge],\n[ObjectID])\nVALUES (@P_1,\n@P_2,\n@P_3);", insert);

            Assert.Contains("UPDATE [base] SET\n[Amount] = @P_1,\n[Badge] = @P_2\nFROM", Fill("UpdProc").Replace("\r\n", "\n"));
            Assert.StartsWith("CREATE PROCEDURE [Sync].[DBO_PERSONNELUDF_delete]\n@P_3 [int],", Fill("DelProc").Replace("\r\n", "\n"));
            Assert.Contains("AS TABLE (\n[Amount] [decimal](18,2) NULL,\n[Badge] [nvarchar](40) NULL,\n[ObjectID] [int] NOT NULL,", Fill("BulkType").Replace("\r\n", "\n"));
            Assert.Contains("UPDATE SET\n[Amount] = changes.[Amount],\n[Badge] = changes.[Badge]\nOUTPUT", Fill("BulkUpdProc").Replace("\r\n", "\n"));
            Assert.Contains("INSERT ([Amount],\n[Badge],\n[ObjectID])\nVALUES (changes.[Amount],\nchanges.[Badge],\nchanges.[ObjectID])", Fill("BulkInsProc").Replace("\r\n", "\n"));

            // the UDF table's changes are those of the rows whose Personnel row is in an owned partition
            string changes = Fill("SelChngProcUdfTrackingPartitionID");
            Assert.Contains("SELECT [ObjectID] FROM [Sync].[DBO_PERSONNEL_tracking] WHERE [PartitionID] IN", changes);
        }
    }
}
