/*
 * Tests the data manager's `UpdateClearanceRoles` against a temporary SQLite database. A `users`,
 * `groups` and `groups_users` schema is seeded with external ids carrying the "CC_" prefix. The
 * settings name the clearance group and the two roles. The private method is invoked by
 * reflection, and the stored `role_id` values are read back. `Dispose` releases pooled connections
 * before deleting the folder.
 */
using System;
using System.Collections;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using CCURE9000DataManagerPlugin;
using Ralvaria.Utilities;
using Xunit;

namespace DataSync.Tests
{
    /// <summary>
    /// The platform plug-in's last full-sync step on the local database: members of the clearance
    /// group chosen in the settings get the clearance role, other users holding it fall back to the
    /// default role, with the plug-in's external id prefix set.
    /// </summary>
    public class CCURE9000ClearanceRoleTests : IDisposable
    {
        /// <summary>
        /// The GUID gives each test instance its own folder, so runs never share a database file.
        /// </summary>
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "ccure_roles_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Pooled connections can keep the file open, so they are cleared first; a failed
            // delete is ignored so that cleanup cannot fail the test.
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(m_sDir, true); } catch (IOException) { }
        }

        [Fact]
        public void GroupMembersGetTheClearanceRoleWhenAnExternalIdPrefixIsSet()
        {
            Directory.CreateDirectory(m_sDir);
            string sPath = Path.Combine(m_sDir, "xpe.db");
            using (var conn = new SQLiteConnection("Data Source=" + sPath))
            {
                conn.Open();
                // User 1 belongs to "Night Shift" through `groups_users` and starts on role 5.
                // User 2 is in no group and starts on 7. Every `deleted_at` is NULL, so all rows
                // are live.
                foreach (string sSQL in new[] {
                    "CREATE TABLE users (id INTEGER PRIMARY KEY, external_id TEXT, role_id INTEGER, deleted_at TEXT)",
                    "CREATE TABLE groups (id INTEGER PRIMARY KEY, name TEXT, external_id TEXT, deleted_at TEXT)",
                    "CREATE TABLE groups_users (id INTEGER PRIMARY KEY, user_id INTEGER, group_id INTEGER, external_id TEXT, deleted_at TEXT)",
                    "INSERT INTO users VALUES (1, 'CC_5012', 5, NULL), (2, 'CC_5013', 7, NULL)",
                    "INSERT INTO groups VALUES (1, 'Night Shift', 'CC_40', NULL)",
                    "INSERT INTO groups_users VALUES (1, 1, 1, 'CC_5012_40', NULL)" })
                {
                    using (var cmd = new SQLiteCommand(sSQL, conn))
                        cmd.ExecuteNonQuery();
                }
            }
            var db = new cDb("Data Source=" + sPath, cDb.dbTypeSQLite);

            var dataManager = new CCURE9000DataManager { ExternalIDPrefix = "CC_" };
            // Clearance role 7 goes to group members and role 5 is the default, so the two users
            // are expected to swap roles.
            dataManager.SetSettings(new Hashtable { ["set_clearance_group"] = "Night Shift", ["default_clearance_role"] = 7, ["dm_default_role"] = 5, ["no_images"] = true }, db);
            // The method is private, so it is found with `Instance | NonPublic`.
            MethodInfo update = typeof(CCURE9000DataManager).GetMethod("UpdateClearanceRoles", BindingFlags.Instance | BindingFlags.NonPublic);

            Assert.True((bool)update.Invoke(dataManager, null));
            string sErr = "";
            // `ORDER BY id` puts user 1 in the first row and user 2 in the second.
            var roles = db.GetDataTableBySQL("SELECT role_id FROM users ORDER BY id", null, null, ref sErr);
            // User 1 is a member, so it moves from 5 to 7. The value goes through
            // `Convert.ToInt64` because SQLite returns integers as 64-bit values.
            Assert.Equal(7L, Convert.ToInt64(roles.Rows[0]["role_id"]));
            // User 2 held the clearance role without being a member, so it falls back to the
            // default, 5.
            Assert.Equal(5L, Convert.ToInt64(roles.Rows[1]["role_id"]));
        }
    }
}
