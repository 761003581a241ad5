/*
 * Each test reads the engine's class info for CoreTimeZone or sends criteria through its provider
 * grammar, then checks the SQL text and the parameters added to a SqlCommand. Sql builds the
 * criteria with a 10 row limit, lets ParseOPathSql fill the command, and flattens whitespace so
 * the assertions compare single-spaced text.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer;
using Xunit;

namespace ServerDataService.Tests
{
    /// <summary>
    /// The engine's class info and SQL Server grammar, as a find reaches them: a persistent type's attributes
    /// become its table and columns, and a where clause becomes parameterised SQL. No server answers at the
    /// configured store (App.config), so the names are the attributes' own. The ClassType list also names the
    /// derived types loaded when the class info was first built, which depends on the tests run before.
    /// </summary>
    public class GrammarTests
    {
        /// <summary>
        /// Database, schema and table joined by underscores, as the FROM clauses below show it
        /// after [TORLEVOCore].[DBO].[TimeZone].
        /// </summary>
        private const string Alias = "TORLEVOCore_DBO_TimeZone";

        private static ClassInfoHolder TimeZoneInfo()
        {
            return DataServiceEngine.Instance.GetClassInfo(typeof(CoreTimeZone));
        }

        private static string Sql(string whereClause, object[] args, out SqlParameter[] parameters, CollectionOptions options = CollectionOptions.None)
        {
            var command = new SqlCommand();
            var properties = new List<string>();
            // The row limit of 10 shows up as TOP 10 in a plain select; the count query below has
            // no TOP.
            var criteria = new CollectionCriteria(typeof(CoreTimeZone), whereClause, args) { ReturnRowLimit = 10, CollectionOptions = options };
            TimeZoneInfo().ProviderGrammar.ParseOPathSql(criteria, command, ref properties, null);
            // Parameters come back in the order they were added, each named @P, its placeholder's
            // index, an underscore and the property, so the second ? against Enabled becomes
            // @P1_Enabled.
            parameters = command.Parameters.Cast<SqlParameter>().ToArray();
            // Line breaks and runs of spaces become one space, so StartsWith and Contains do not
            // depend on how the grammar lays out the text.
            return Regex.Replace(command.CommandText, @"\s+", " ").Trim();
        }

        [Fact]
        public void PersistentClassBecomesTableAndColumns()
        {
            ClassInfoHolder cih = TimeZoneInfo();

            Assert.Equal("TimeZone", cih.Table);
            Assert.Equal("DBO", cih.SchemaName);
            Assert.Equal(new[] { "ObjectID" }, cih.PrimaryKeys);
            Assert.Equal("Name", cih.ProperyMap["Name"].SourceColumn);
            // A second lookup returns the same cached instance, not a rebuilt one.
            Assert.Same(cih, DataServiceEngine.Instance.GetClassInfo(typeof(CoreTimeZone)));
            // A type with no persistence attributes gives null rather than an exception.
            Assert.Null(DataServiceEngine.Instance.GetClassInfo(typeof(string)));
        }

        [Fact]
        public void QueryBecomesParameterisedSelect()
        {
            SqlParameter[] parameters;
            string sql = Sql("Name = ? AND Enabled = ?", new object[] { "UTC", true }, out parameters);

            Assert.StartsWith("SELECT TOP 10 " + Alias + ".[ObjectID], " + Alias + ".[Name],", sql);
            // The exact ClassType filter comes first, and the caller's where clause follows after
            // AND in its own parentheses.
            Assert.Contains(" FROM [TORLEVOCore].[DBO].[TimeZone] " + Alias + " WHERE (" + Alias + ".[ClassType] = 'LanneDex.CrossFire.Common.DataServiceLayer.CoreTimeZone'", sql);
            Assert.Contains("AND ( " + Alias + ".[Name] = @P0_Name AND " + Alias + ".[Enabled] = @P1_Enabled )", sql);
            // With no ordering asked for, rows come newest key first.
            Assert.EndsWith("ORDER BY " + Alias + ".[ObjectID] DESC", sql);
            Assert.Equal(new[] { "@P0_Name", "@P1_Enabled" }, parameters.Select(p => p.ParameterName));
            Assert.Equal(new object[] { "UTC", true }, parameters.Select(p => p.Value));
        }

        [Fact]
        public void LikeAndBetweenPredicatesTakeParameters()
        {
            SqlParameter[] parameters;
            string sql = Sql("Name LIKE ? AND ObjectID BETWEEN ? AND ?", new object[] { "U%", 1, 5 }, out parameters);

            // BETWEEN takes two parameters, both named after ObjectID, with indexes 1 and 2.
            Assert.Contains("( " + Alias + ".[Name] LIKE @P0_Name AND " + Alias + ".[ObjectID] BETWEEN @P1_ObjectID AND @P2_ObjectID )", sql);
            // The LIKE pattern is passed only as a parameter value, never written into the SQL.
            Assert.DoesNotContain("U%", sql);
            Assert.Equal(new object[] { "U%", 1, 5 }, parameters.Select(p => p.Value));
        }

        [Fact]
        public void CountQueryCountsTheSelectedRows()
        {
            SqlParameter[] parameters;
            string sql = Sql("Enabled = ?", new object[] { true }, out parameters, CollectionOptions.OnlyRetrieveObjectCount);

            // The count form drops TOP and the column list and reads WITH(NOLOCK); the EndsWith
            // below shows it also has no ORDER BY.
            Assert.StartsWith("SELECT count(*) FROM [TORLEVOCore].[DBO].[TimeZone] " + Alias + " WITH(NOLOCK) WHERE (" + Alias
                + ".[ClassType] = 'LanneDex.CrossFire.Common.DataServiceLayer.CoreTimeZone'", sql);
            Assert.EndsWith(") AND ( " + Alias + ".[Enabled] = @P0_Enabled )", sql);
            Assert.Equal(true, parameters.Single().Value);
        }
    }
}
