using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer;
using Xunit;

namespace ServerDataService.Tests
{
    /// <summary>
    /// A list fetch that the store fails comes back as an error, not as an empty list. No server answers at
    /// the configured store (App.config), so every fetch here fails.
    /// </summary>
    public class ObservableFetchTests
    {
        [Fact]
        public void FailedObservableFetchReportsItsError()
        {
            // the engine's start loads operator 1, which fails here; it starts only once either way
            Record.Exception(() => DataServiceEngine.Instance.Initialize());
            var criteria = new ObservableCollectionCriteria { TypeFullName = typeof(CoreTimeZone).FullName, PageNumber = 1, PageSize = 10 };

            Assert.Throws<DataServiceException>(() => CorePersistenceEngine.Instance.FindObservableCollection(criteria, false, null));
        }
    }
}
