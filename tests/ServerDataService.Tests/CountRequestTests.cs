using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer;
using Xunit;

namespace ServerDataService.Tests
{
    /// <summary>
    /// A count request, as the client's count helpers send it, reaches the grammar's count query and comes
    /// back as the collection's Count; the options of an ordinary fetch read as none of the count options.
    /// </summary>
    public class CountRequestTests
    {
        private const string Alias = "TORLEVOCore_DBO_TimeZone";

        private static string Sql(CollectionOptions options)
        {
            var command = new SqlCommand();
            var properties = new List<string>();
            var criteria = new CollectionCriteria(typeof(CoreTimeZone), "Enabled = ?", new object[] { true }) { ReturnRowLimit = 10, CollectionOptions = options };
            DataServiceEngine.Instance.GetClassInfo(typeof(CoreTimeZone)).ProviderGrammar.ParseOPathSql(criteria, command, ref properties, null);
            return Regex.Replace(command.CommandText, @"\s+", " ").Trim();
        }

        [Fact]
        public void CountHelpersGetTheCountQuery()
        {
            // DataUtilities.CountObjects and FetchCountOnly (092), FetchCountOnly of 031 and of 107, the
            // CCURE user count (035) and ClientHelper.GetObjectCount (031)
            var requests = new[]
            {
                CollectionOptions.CountOnly,
                CollectionOptions.CacheOnClient | CollectionOptions.CountOnly,
                (CollectionOptions)((int)CollectionOptions.CountType | (int)CollectionOptions.IgnorePropertyLimitations),
                CollectionOptions.CountRowsOnlyFlag | CollectionOptions.ReadOnlyFlag | CollectionOptions.TypeFullNameFlag,
                CollectionOptions.GetCount,
                CollectionOptions.Count | CollectionOptions.ExcludeColumnsForInheritedTypes,
            };
            foreach (CollectionOptions options in requests)
            {
                Assert.StartsWith("SELECT count(*) FROM [TORLEVOCore].[DBO].[TimeZone] " + Alias + " WITH(NOLOCK) WHERE", Sql(options));
            }
        }

        [Fact]
        public void RefetchOfChangedRowsSelectsTheRows()
        {
            // the options DataServiceCollection's queued-update worker sends to refetch changed rows
            string sql = Sql(CollectionOptions.ExtendedData | CollectionOptions.NoDataCache | CollectionOptions.IDsOnly | CollectionOptions.SkipFiltersOnQueuedAdds);

            Assert.StartsWith("SELECT TOP 10 " + Alias + ".[ObjectID], " + Alias + ".[Name],", sql);
            Assert.DoesNotContain("count(*)", sql);
        }

        [Fact]
        public void CountAnswerIsTheCollectionsCountAfterTheWire()
        {
            // the engine's answer to a count request: the criteria and the number of matching rows, no table
            var answer = new DataServiceCollection(typeof(CoreTimeZone))
            {
                Criteria = new CollectionCriteria(typeof(CoreTimeZone), null, null, null, CollectionOptions.CountOnly),
                FullCollectionCount = 42,
            };
            var serializer = new NetDataContractSerializer();
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, answer);
                stream.Position = 0;
                var received = (DataServiceCollection)serializer.ReadObject(stream);

                Assert.Equal(42, received.Count);
                Assert.Null(received.DataTable);
            }
        }
    }
}
