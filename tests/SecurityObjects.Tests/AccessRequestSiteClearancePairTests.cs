using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// A request site's clearance pair names either a clearance or a partition, as the site's list
    /// setters fill it through ItemKey.
    /// </summary>
    public class AccessRequestSiteClearancePairTests
    {
        [Fact]
        public void APairSwitchedFromAClearanceToAPartitionNamesThatPartition()
        {
            AccessRequestSiteClearancePair pair = new AccessRequestSiteClearancePair();
            pair.ItemKey = new ObjectKey(typeof(Clearance), new object[] { 7 });

            pair.ItemKey = new ObjectKey(typeof(Partition), new object[] { 3 });

            Assert.Equal(typeof(Partition), pair.ItemType);
            Assert.Equal(3, pair.ClearancePartitionID);
            Assert.True(pair.ClearanceID < 0);
        }
    }
}
