using System.Collections.Generic;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer;
using Xunit;

namespace ServerDataService.Tests
{
    /// <summary>
    /// A bulk insert or delete that fails comes back with its error in the result, as the audit writer
    /// (PersistenceServiceObject) reads it. No server answers at the configured store (App.config), so
    /// every bulk write here fails.
    /// </summary>
    public class BulkResultTests
    {
        [Fact]
        public void FailedBulkInsertReportsItsError()
        {
            var row = new ObjectData
            {
                TypeFullName = typeof(CoreTimeZone).FullName,
                Properties = new[] { "Name" },
                Values = new object[] { "UTC" }
            };

            ServerResult result = DataServiceEngine.Instance.BulkInsert(new[] { row });

            Assert.NotNull(result.Exception);
        }

        [Fact]
        public void FailedBulkDeleteReportsItsError()
        {
            ServerResult result = DataServiceEngine.Instance.BulkDelete(typeof(CoreTimeZone).FullName,
                new Dictionary<string, object> { { "Name", "UTC" } });

            Assert.NotNull(result.Exception);
        }
    }
}
