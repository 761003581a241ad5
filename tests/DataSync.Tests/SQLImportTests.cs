/*
 * Builds two SQLite files in a fresh temporary folder for each test. One is a local database
 * holding stored imports, users and badges; the other is a source database with people and cards.
 * xUnit creates a new instance for every test, so the constructor and `Dispose` give each test its
 * own files. `NewManager` hands `SQLImportDataManager` an import id and the local `cDb`, then
 * collects its logged events. `UpdateTables` or `GetStatus` then run the stored import or its test
 * query against the source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Ralvaria.Utilities;
using SQLImportDataManagerPlugin;
using Xunit;

namespace DataSync.Tests
{
    /// <summary>
    /// Runs the SQL import plug-in the way the service does: settings name a stored import
    /// (startup_import_databases) whose tables (startup_import_tables) pull people and cards from
    /// an outside database into the local users and badges.
    /// </summary>
    public class SQLImportTests : IDisposable
    {
        /// <summary>
        /// Unique per instance, so tests running in parallel never share database files.
        /// </summary>
        private readonly string m_sDir;
        private readonly string m_sSourcePath;
        private readonly cDb m_dbLocal;
        /// <summary>
        /// Each entry is "type: message". Tests search these entries and also use them as assertion
        /// failure text.
        /// </summary>
        private readonly List<string> m_lstLog = new List<string>();

        public SQLImportTests()
        {
            // The "N" format gives 32 hex digits without dashes, which keeps the folder name
            // plain.
            m_sDir = Path.Combine(Path.GetTempPath(), "datasync_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_sDir);
            string sLocalPath = Path.Combine(m_sDir, "xpe.db");
            m_sSourcePath = Path.Combine(m_sDir, "source.db");

            // Import 7 (HR) and import 8 (Broken) point at the same source file. Broken's test
            // query and its import SQL both name a table the source lacks, so both must fail.
            Exec(sLocalPath,
                "CREATE TABLE startup_import_databases (id INTEGER PRIMARY KEY, name TEXT, connection_type TEXT, connection_string TEXT, test_query TEXT, deleted_at TEXT)",
                "CREATE TABLE startup_import_tables (id INTEGER PRIMARY KEY, startup_import_id INTEGER, table_name TEXT, import_sql TEXT, table_order INTEGER)",
                "CREATE TABLE users (id INTEGER PRIMARY KEY AUTOINCREMENT, external_id TEXT, external_data TEXT, first_name TEXT, last_name TEXT, deleted_at TEXT, created_at TEXT, updated_at TEXT)",
                "CREATE TABLE badges (id INTEGER PRIMARY KEY AUTOINCREMENT, external_id TEXT, external_data TEXT, badge_no TEXT, user_id INTEGER, invalid TEXT, deleted_at TEXT, created_at TEXT, updated_at TEXT)",
                "INSERT INTO startup_import_databases (id, name, connection_type, connection_string, test_query) VALUES (7, 'HR', 'System.Data.SQLite', 'Data Source=" + m_sSourcePath + "', 'SELECT COUNT(*) FROM people')",
                // badges come first in the table but second in table_order, so owners exist when badges arrive
                "INSERT INTO startup_import_tables (startup_import_id, table_name, import_sql, table_order) VALUES (7, 'badges', 'SELECT ''C'' || CardNo AS external_id, CardNo AS badge_no, ''P'' || EmpNo AS external_data, Status AS invalid FROM cards', 2)",
                "INSERT INTO startup_import_tables (startup_import_id, table_name, import_sql, table_order) VALUES (7, 'users', 'SELECT ''P'' || EmpNo AS external_id, First AS first_name, Last AS last_name FROM people', 1)",
                "INSERT INTO startup_import_databases (id, name, connection_type, connection_string, test_query) VALUES (8, 'Broken', 'System.Data.SQLite', 'Data Source=" + m_sSourcePath + "', 'SELECT * FROM no_such_table')",
                "INSERT INTO startup_import_tables (startup_import_id, table_name, import_sql, table_order) VALUES (8, 'users', 'SELECT * FROM no_such_table', 1)");
            // Card 555 belongs to person 100. Card 777 belongs to person 999, who is not in the
            // source, and has status "Lost".
            Exec(m_sSourcePath,
                "CREATE TABLE people (EmpNo INTEGER, First TEXT, Last TEXT)",
                "CREATE TABLE cards (CardNo TEXT, EmpNo INTEGER, Status TEXT)",
                "INSERT INTO people VALUES (100, 'Ada', 'Lovelace')",
                "INSERT INTO people VALUES (200, 'Alan', 'Turing')",
                "INSERT INTO cards VALUES ('555', 100, '')",
                "INSERT INTO cards VALUES ('777', 999, 'Lost')");

            m_dbLocal = new cDb("Data Source=" + sLocalPath, cDb.dbTypeSQLite);
        }

        public void Dispose()
        {
            // Clears pooled SQLite connections so none still holds the database files open when
            // the folder is deleted. An `IOException` on delete is swallowed so cleanup never
            // fails a test.
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(m_sDir, true); } catch (IOException) { }
        }

        private static void Exec(string sPath, params string[] lstSQL)
        {
            // A fresh connection per call, with each statement run in order. Opening the
            // connection creates the file when it does not exist yet.
            using (var conn = new SQLiteConnection("Data Source=" + sPath))
            {
                conn.Open();
                foreach (string sSQL in lstSQL)
                {
                    using (var cmd = new SQLiteCommand(sSQL, conn))
                        cmd.ExecuteNonQuery();
                }
            }
        }

        private DataTable Query(string sSQL)
        {
            string sErr = "";
            // `GetDataTableBySQL` is expected to return null on failure with `sErr` filled. The
            // assertion then shows that error text.
            DataTable dt = m_dbLocal.GetDataTableBySQL(sSQL, null, null, ref sErr);
            Assert.True(dt != null, sErr);
            return dt;
        }

        private SQLImportDataManager NewManager(object oFullImportID)
        {
            var dm = new SQLImportDataManager();
            var ht = new Hashtable();
            // With null the setting stays absent. Otherwise the id is passed as text, for example
            // "7".
            if (oFullImportID != null)
                ht["full_import_name"] = oFullImportID;
            dm.SetSettings(ht, m_dbLocal);
            // Subscribed after `SetSettings`, so any message logged while settings are applied is
            // not captured.
            dm.LoggedEvent += (sender, sMsg, iType) => m_lstLog.Add(iType + ": " + sMsg);
            return dm;
        }

        [Fact]
        public void FullImport_MakesPeopleAndTheirBadges()
        {
            var dm = NewManager("7");

            // The joined log becomes the failure message, so a failed import shows what it
            // reported.
            Assert.True(dm.UpdateTables(dm), string.Join("\n", m_lstLog));

            // Ordering by `external_id` puts "P100" (Ada) before "P200".
            DataTable users = Query("SELECT * FROM users ORDER BY external_id");
            Assert.Equal(2, users.Rows.Count);
            Assert.Equal("P100", users.Rows[0]["external_id"]);
            Assert.Equal("Ada", users.Rows[0]["first_name"]);
            Assert.Equal("Lovelace", users.Rows[0]["last_name"]);
            long lAdaID = Convert.ToInt64(users.Rows[0]["id"]);

            // Badge ids get the "C" prefix, so "C555" sorts before "C777". `badge_no` keeps the
            // bare card number.
            DataTable badges = Query("SELECT * FROM badges ORDER BY external_id");
            Assert.Equal(2, badges.Rows.Count);
            Assert.Equal("555", badges.Rows[0]["badge_no"]);
            // the badge's owner is found through external_data = the person's external_id
            Assert.Equal(lAdaID, Convert.ToInt64(badges.Rows[0]["user_id"]));
            // a card whose person is not in the source is kept, with no owner
            Assert.Equal("Lost", badges.Rows[1]["invalid"]);
            // The import looks for "P999" as the owner, finds no user with that `external_id`, and
            // stores -1.
            Assert.Equal(-1L, Convert.ToInt64(badges.Rows[1]["user_id"]));
            Assert.Contains(m_lstLog, s => s.Contains("Import Success"));
        }

        [Fact]
        public void ReImport_UpdatesMatchedRecordsInsteadOfAddingThem()
        {
            var dm = NewManager("7");
            // Records Ada's row id so the second run can be checked for an update instead of a new
            // row.
            Assert.True(dm.UpdateTables(dm));
            long lAdaID = Convert.ToInt64(Query("SELECT id FROM users WHERE external_id='P100'").Rows[0]["id"]);

            Exec(m_sSourcePath, "UPDATE people SET Last='King' WHERE EmpNo=100", "UPDATE cards SET Status='Stolen' WHERE CardNo='555'");
            Assert.True(dm.UpdateTables(dm));

            // Both counts stay at 2: rows are matched on `external_id` and updated, not inserted
            // again.
            Assert.Equal(2, Query("SELECT * FROM users").Rows.Count);
            Assert.Equal(2, Query("SELECT * FROM badges").Rows.Count);
            DataRow ada = Query("SELECT * FROM users WHERE external_id='P100'").Rows[0];
            Assert.Equal(lAdaID, Convert.ToInt64(ada["id"]));
            Assert.Equal("King", ada["last_name"]);
            Assert.Equal("Stolen", Query("SELECT invalid FROM badges WHERE external_id='C555'").Rows[0]["invalid"]);
        }

        [Fact]
        public void ImportThatIsNotConfiguredOrFails_ReportsFalse()
        {
            // no setting: the id converts to 0, which means "no import chosen"
            Assert.False(NewManager(null).UpdateTables(null));
            // The refusal is logged as "Import Not Found", and nothing is written to `users`.
            Assert.Contains(m_lstLog, s => s.Contains("Import Not Found"));
            Assert.Equal(0, Query("SELECT * FROM users").Rows.Count);

            // an id with no stored import
            Assert.False(NewManager("42").UpdateTables(null));

            // a source query that fails
            m_lstLog.Clear();
            // Import 8's SQL fails in SQLite. The log must carry the error, which names the
            // missing table, and a final "Import Failed".
            Assert.False(NewManager("8").UpdateTables(null));
            Assert.Contains(m_lstLog, s => s.Contains("no_such_table"));
            Assert.Contains(m_lstLog, s => s.Contains("Import Failed"));
        }

        [Fact]
        public void GetStatus_RunsTheStoredTestQuery()
        {
            string sErr = "";
            var dm = NewManager("7");
            // `GetStatus` runs the stored test query against the source. It imports nothing, so
            // `users` stays empty.
            Assert.True(dm.GetStatus(dm, ref sErr));
            Assert.Equal(0, Query("SELECT * FROM users").Rows.Count);

            // Import 8's test query names a missing table, so the status is false.
            Assert.False(NewManager("8").GetStatus(null, ref sErr));
        }
    }
}
