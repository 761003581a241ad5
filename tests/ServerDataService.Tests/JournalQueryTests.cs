using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Server.DataServiceLayer;
using TORLEVO.Enterprise.Common.Journal;
using Xunit;

namespace ServerDataService.Tests
{
    /// <summary>
    /// A journal find goes through the journal grammar, which asks the store for a journal view to read
    /// instead of the table. No server answers at the configured store (App.config), so no view is found.
    /// </summary>
    public class JournalQueryTests
    {
        private const string Alias = "TORLEVOCore_DBO_JournalLog";

        [Fact]
        public void JournalQueryWithoutViewReadsTheTable()
        {
            var command = new SqlCommand();
            var properties = new List<string>();
            var criteria = new CollectionCriteria(typeof(JournalLogBase), "MessageType = ?", new object[] { "Alarm" }) { ReturnRowLimit = 10 };
            DataServiceEngine.Instance.GetClassInfo(typeof(JournalLogBase)).ProviderGrammar.ParseOPathSql(criteria, command, ref properties, null);
            string sql = Regex.Replace(command.CommandText, @"\s+", " ").Trim();

            Assert.Contains(" FROM [TORLEVOCore].[DBO].[JournalLog] " + Alias + " WHERE " + Alias + ".[MessageType] = @P0_MessageType", sql);
        }
    }
}
