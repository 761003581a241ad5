/*
 * Reads and writes rows of a name/value settings table through cDb, either by querying the
 * database or by filtering a table already loaded with LoadAllSettings. Read paths swallow
 * exceptions and return the caller's default; a found string value is trimmed and converted to the
 * default's type. Writes go through UpsertSetting, whose SQL from BuildUpsertSql either overwrites
 * an existing row or only inserts a missing one. Save and get-or-insert open and dispose their own
 * connection when none is passed; otherwise they use the caller's connection and transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.VisualBasic.CompilerServices;

namespace Ralvaria.Utilities
{
    public class cSettingsHelper
    {
        public cSettingsHelper()
        {
        }

        /// <summary>
        /// Returns null when db is null; otherwise it returns what GetDataTableBySQL gives, with
        /// errors reported through sErr. This table is what LoadSettingFromDataTable filters.
        /// </summary>
        public static DataTable LoadAllSettings(cDb db, ref string sErr, DbConnection conn = null, DbTransaction trans = null)
        {
            if (db == null) return null;
            return db.GetDataTableBySQL("SELECT * FROM settings", conn, trans, ref sErr);
        }

        /// <summary>
        /// Uses the first row whose name column equals field; a null table, no match or any
        /// exception, including one from a null field, gives objDefault.
        /// </summary>
        public static object LoadSettingFromDataTable(string field, object objDefault, ref DataTable dt)
        {
            try
            {
                if (dt == null) return objDefault;

                // Single quotes are doubled for the Select filter expression, so a name like it's
                // becomes name='it''s'.
                string filter = "name='" + field.Replace("'", "''") + "'";
                DataRow[] rows = dt.Select(filter);
                if (rows == null || rows.Length == 0) return objDefault;

                return ExtractSettingValue(rows[0], objDefault);
            }
            catch (Exception)
            {
                return objDefault;
            }
        }

        /// <summary>
        /// Looks up one setting with a parameterised query; a null cdb, no row or any exception
        /// returns oDefaultValue, while a row whose value is DBNull returns null.
        /// </summary>
        public static object LoadSettingFromDB(string sSettingName,
                                               object oDefaultValue,
                                               cDb cdb,
                                               ref string sErr,
                                               DbConnection conn = null,
                                               DbTransaction trans = null)
        {
            if (cdb == null) return oDefaultValue;

            try
            {
                List<DbParameter> parameters = new List<DbParameter>
                {
                    cdb.NewDbParameter("name", DbType.String, sSettingName)
                };

                DataTable dt = cdb.GetDataTableBySQL(
                    "SELECT value FROM settings WHERE name=@name",
                    parameters,
                    conn,
                    trans,
                    ref sErr);

                if (dt == null || dt.Rows.Count == 0) return oDefaultValue;

                return ExtractSettingValue(dt.Rows[0], oDefaultValue);
            }
            catch (Exception)
            {
                return oDefaultValue;
            }
        }

        public static string GetOrInsertSetting(cDb db,
                                                string settingName,
                                                string defaultValue,
                                                ref string sErr,
                                                DbConnection conn = null,
                                                DbTransaction trans = null)
        {
            if (db == null) return defaultValue;

            // ownsConn records whether this method creates the connection, so the finally block
            // closes only that one and never a connection the caller passed in.
            bool ownsConn = (conn == null);
            try
            {
                if (ownsConn)
                {
                    conn = db.CreateDbConnection(ref sErr);
                    // If no connection can be created, the default is returned without touching
                    // the table, and sErr holds whatever CreateDbConnection set.
                    if (conn == null) return defaultValue;
                    conn.Open();
                }

                // Insert-only: does NOT overwrite an existing row
                UpsertSetting(db, settingName, defaultValue, ref sErr, conn, trans, insertOnly: true);

                // Reading back after the insert-only write returns the stored value whether the
                // row already existed or was just inserted; a stored NULL makes the load return
                // null, which the next line turns into defaultValue.
                object result = LoadSettingFromDB(settingName, defaultValue, db, ref sErr, conn, trans);
                return result?.ToString() ?? defaultValue;
            }
            catch (Exception ex)
            {
                sErr = "GetOrInsertSetting failed for '" + settingName + "': " + ex.Message;
                return defaultValue;
            }
            finally
            {
                if (ownsConn && conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
        }

        public static bool SaveSetting(string sSettingName,
                                       string sValue,
                                       cDb db,
                                       ref string sErr,
                                       DbConnection conn = null,
                                       DbTransaction trans = null)
        {
            if (db == null) return false;

            bool ownsConn = (conn == null);
            try
            {
                if (ownsConn)
                {
                    conn = db.CreateDbConnection(ref sErr);
                    if (conn == null) return false;
                    conn.Open();
                }

                // Returns true only when the statement reports at least one affected row.
                return UpsertSetting(db, sSettingName, sValue, ref sErr, conn, trans, insertOnly: false);
            }
            catch (Exception ex)
            {
                sErr = "Failed to save setting '" + sSettingName + "': " + ex.Message;
                return false;
            }
            finally
            {
                if (ownsConn && conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
        }

        // -------------------------
        // Private helpers
        // -------------------------

        private static object ExtractSettingValue(DataRow row, object oDefaultValue)
        {
            // A stored NULL gives null even when a default was given, while a missing row gives
            // the default.
            if (row["value"] == DBNull.Value) return null;

            object oValue = row["value"];

            // Only string values are trimmed and converted; other column types are returned as the
            // data provider supplied them.
            if (oValue is string sValue)
            {
                sValue = sValue.Trim();
                // With a null default there is no target type, so the trimmed string is returned
                // as is; if conversion throws, the caller's catch returns the default instead.
                if (oDefaultValue != null) return ConvertSettingStringValue(sValue, oDefaultValue);
                return sValue;
            }

            return oValue;
        }

        private static bool UpsertSetting(cDb db,
                                          string settingName,
                                          string sValue,
                                          ref string sErr,
                                          DbConnection conn = null,
                                          DbTransaction trans = null,
                                          bool insertOnly = false)
        {
            // The same timestamp goes into updated_at on both the insert and the update path.
            DateTime now = cDb.UtcNowForDBInsert();
            string sql = BuildUpsertSql(db, insertOnly);

            using (DbCommand cmd = db.NewDbCommand(sql, conn))
            {
                // The command joins the caller's transaction when one is passed; otherwise it runs
                // on the connection alone.
                if (trans != null) cmd.Transaction = trans;

                cmd.Parameters.Add(db.NewDbParameter("setting_name", DbType.String, settingName));
                cmd.Parameters.Add(db.NewDbParameter("setting_value", DbType.String, sValue));
                cmd.Parameters.Add(db.NewDbParameter("now_dt", DbType.DateTime2, now));

                // In insert-only mode an existing row affects zero rows, so the result is false
                // even though nothing failed; GetOrInsertSetting ignores this result.
                return cmd.ExecuteNonQuery() > 0;
            }
        }

        /// <summary>
        /// Any database type other than SQLITE gets the MERGE syntax.
        /// </summary>
        private static string BuildUpsertSql(cDb db, bool insertOnly)
        {
            // SQLITE: INSERT OR IGNORE skips on conflict (no overwrite); ON CONFLICT DO UPDATE overwrites (needs SQLite 3.24+)
            if (db.GetDBType() == DB_TYPES.SQLITE)
            {
                if (insertOnly)
                    return "INSERT OR IGNORE INTO settings (name, value, updated_at) VALUES (@setting_name, @setting_value, @now_dt);";
                else
                    return "INSERT INTO settings (name, value, updated_at) VALUES (@setting_name, @setting_value, @now_dt)"
                         + " ON CONFLICT(name) DO UPDATE SET value = @setting_value, updated_at = @now_dt;";
            }

            // SQLSERVER: MERGE WITH (HOLDLOCK) is required — bare MERGE is not safe under concurrency
            if (insertOnly)
                return "MERGE INTO settings WITH (HOLDLOCK) AS target"
                     + " USING (SELECT @setting_name AS name) AS source"
                     + " ON target.name = source.name"
                     + " WHEN NOT MATCHED THEN"
                     + "   INSERT (name, value, updated_at) VALUES (@setting_name, @setting_value, @now_dt);";
            else
                return "MERGE INTO settings WITH (HOLDLOCK) AS target"
                     + " USING (SELECT @setting_name AS name) AS source"
                     + " ON target.name = source.name"
                     + " WHEN MATCHED THEN"
                     + "   UPDATE SET value = @setting_value, updated_at = @now_dt"
                     + " WHEN NOT MATCHED THEN"
                     + "   INSERT (name, value, updated_at) VALUES (@setting_name, @setting_value, @now_dt);";
        }

        /// <summary>
        /// objDefault must not be null, since GetType is called on it; ExtractSettingValue only
        /// calls this with a non-null default.
        /// </summary>
        public static object ConvertSettingStringValue(string sValue, object objDefault)
        {
            Type rawType = objDefault.GetType();
            Type t = Nullable.GetUnderlyingType(rawType) ?? rawType;

            if (t == typeof(string)) return sValue;

            if (t == typeof(bool))
            {
                // Booleans stored as 1 or 0 are handled here with a case-sensitive compare; any
                // other text, such as True, falls through to Conversions.ChangeType.
                if (string.Compare(sValue, "1", false) == 0) return true;
                if (string.Compare(sValue, "0", false) == 0) return false;
            }

            // Enum names are matched ignoring case; Enum.Parse also accepts a numeric string, so 2
            // maps to the member whose value is 2.
            if (t.IsEnum)
                return Enum.Parse(t, sValue, true);

            // These types parse with the invariant culture, so 1.5 reads as one and a half
            // whatever the machine's culture is.
            if (t == typeof(decimal) || t == typeof(double) || t == typeof(float))
                return Convert.ChangeType(sValue, t, CultureInfo.InvariantCulture);

            // Remaining types, such as int or DateTime, go through the Visual Basic conversion
            // helpers; a failed conversion throws to the caller.
            return Conversions.ChangeType(sValue, t);
        }
    }
}
