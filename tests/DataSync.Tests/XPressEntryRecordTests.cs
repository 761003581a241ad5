/*
 * Builds a SQLite database in a fresh temporary folder for each test, with one row each in users,
 * pictures, maps and reader profiles. Model records are then built from the rows read back through
 * `cDb`. The tests check joined records, decimal columns, value equality and NULL text columns. A
 * last test writes a settings object to JSON in the same folder and reads it into a new object.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using Ralvaria.Models;
using Ralvaria.Models.Attributes;
using Ralvaria.Utilities;
using XPressEntry;
using Xunit;

namespace DataSync.Tests
{
    /// <summary>
    /// 048's XPressEntry records read from the rows of the local database, compared with each
    /// other, and the settings carried through a JSON export and import.
    /// </summary>
    public class XPressEntryRecordTests : IDisposable
    {
        private readonly string m_sDir;
        private readonly cDb m_db;

        public XPressEntryRecordTests()
        {
            m_sDir = Path.Combine(Path.GetTempPath(), "records_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_sDir);
            string sPath = Path.Combine(m_sDir, "xpe.db");
            using (var conn = new SQLiteConnection("Data Source=" + sPath))
            {
                conn.Open();
                // Picture 9 holds two bytes. User 5 is a visitor pointing at it. The map has a
                // fractional height and scale but no image. The reader profile's `granted_message`
                // is NULL.
                foreach (string sSQL in new[] {
                    "CREATE TABLE users (id INTEGER PRIMARY KEY, external_id TEXT, external_data TEXT, first_name TEXT, last_name TEXT, mi TEXT, employee_no TEXT, company_id INTEGER, telephone_cell TEXT, address_zip TEXT, state TEXT, address_city TEXT, address_line_1 TEXT, address_line_2 TEXT, email TEXT, start_date TEXT, end_date TEXT, host_id INTEGER, picture_id INTEGER, is_visitor INTEGER)",
                    "CREATE TABLE pictures (id INTEGER PRIMARY KEY, external_id TEXT, external_data TEXT, picture BLOB, thumbnail BLOB, tiny BLOB, picture_size INTEGER, thumbnails_created INTEGER)",
                    "CREATE TABLE maps (id INTEGER PRIMARY KEY, external_id TEXT, external_data TEXT, name TEXT, description TEXT, height DECIMAL, width DECIMAL, google_map_json TEXT, reference_points TEXT, clockwise_rotation_to_north_alignment TEXT, meters_per_pixel DECIMAL, ba_image BLOB)",
                    "CREATE TABLE reader_profiles (id INTEGER PRIMARY KEY, company_name TEXT, company_id INTEGER, granted_message TEXT, denied_message TEXT)",
                    "INSERT INTO pictures (id, picture, picture_size) VALUES (9, x'0102', 2)",
                    "INSERT INTO users (id, first_name, last_name, telephone_cell, picture_id, is_visitor) VALUES (5, 'Ada', 'King', '555-0100', 9, 1)",
                    "INSERT INTO maps (id, name, height, width, meters_per_pixel) VALUES (1, 'Lobby', 480.5, 640, 0.25)",
                    "INSERT INTO reader_profiles (id, company_name, company_id, granted_message) VALUES (1, 'Acme', 3, NULL)" })
                {
                    using (var cmd = new SQLiteCommand(sSQL, conn))
                        cmd.ExecuteNonQuery();
                }
            }
            m_db = new cDb("Data Source=" + sPath, cDb.dbTypeSQLite);
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(m_sDir, true); } catch (IOException) { }
        }

        private DataRow Row(string sSQL)
        {
            string sErr = "";
            DataTable dt = m_db.GetDataTableBySQL(sSQL, null, null, ref sErr);
            Assert.True(dt != null, sErr);
            // Takes the first row. An empty result throws here rather than returning null.
            return dt.Rows[0];
        }

        [Fact]
        public void AVisitorIsLoadedWithItsOwnPictureAndCellPhone()
        {
            // selected as the record's attributes join it: users, then its picture
            string sJoin = typeof(VisitorData).GetCustomAttribute<JoinedTableAttribute>().join;
            // The join text sits between "users" and "WHERE" with nothing added, so the query is
            // valid only if that text carries its own surrounding spaces.
            var visitor = new VisitorData(Row("SELECT * FROM users" + sJoin + "WHERE is_visitor <> 0"));

            Assert.Equal(5, visitor.id);
            Assert.Equal(9, visitor.picture_id);
            // The nested picture is filled from the joined columns, so its id matches
            // `picture_id`.
            Assert.Equal(9, visitor.picture.id);
            Assert.Equal("555-0100", visitor.telephone_cell);
        }

        [Fact]
        public void AMapKeepsItsFractionalScaleAndEqualsItsStoredCopyWithoutAnImage()
        {
            var map = new MapData(Row("SELECT * FROM maps"));

            // Decimal columns keep their exact fractions: 0.25 and 480.5, not rounded or truncated
            // values.
            Assert.Equal(0.25m, map.meters_per_pixel);
            Assert.Equal(480.5m, map.height);
            // The two records come from separate loads, so this assertion holds only if
            // `MapData`'s `==` compares values rather than references.
            Assert.True(map == new MapData(Row("SELECT * FROM maps")));
        }

        [Fact]
        public void AReaderProfileWithNoGrantedMessageLoads()
        {
            var colors = new CompanyColors(Row("SELECT * FROM reader_profiles"));

            Assert.Equal("Acme", colors.company_name);
            // A NULL column is read into the record as an empty string, not null.
            Assert.Equal("", colors.granted_message);
        }

        [Fact]
        public void ADateSettingComesBackFromAJsonExportAsItWas()
        {
            var exported = new cSettingsVariables();
            // The value has milliseconds (123) and UTC kind, so the round trip must keep both.
            DateTime stamp = new DateTime(2024, 5, 6, 7, 8, 9, 123, DateTimeKind.Utc);
            exported.DtReaderDefaultDataTimestamp = stamp;
            string sFile = Path.Combine(m_sDir, "settings.json"), sErr = "";
            Assert.True(JsonSettingsHelper.ExportToJson(exported, sFile, ref sErr), sErr);

            var imported = new cSettingsVariables();
            // A fresh instance, so the value can only come from the file.
            Assert.True(JsonSettingsHelper.ImportFromJson(imported, sFile, ref sErr), sErr);

            Assert.Equal(stamp, imported.DtReaderDefaultDataTimestamp);
            // `DateTime` equality compares ticks and ignores `Kind`, so the kind needs its own
            // check.
            Assert.Equal(DateTimeKind.Utc, imported.DtReaderDefaultDataTimestamp.Kind);
        }
    }
}
