using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// A request site's custom lists as its editor binds them: setting a list marks the pairs of
    /// the keys left out for deletion, and reading it gives what the site will keep.
    /// </summary>
    public class AccessRequestSiteTests
    {
        [Fact]
        public void AClearanceTakenOutOfTheCustomListIsNoLongerListed()
        {
            ObjectKey kept = new ObjectKey(typeof(Clearance), new object[] { 1 });
            ObjectKey removed = new ObjectKey(typeof(Clearance), new object[] { 2 });
            AccessRequestSite site = new AccessRequestSite();
            foreach (ObjectKey key in new[] { kept, removed })
            {
                AccessRequestSiteClearancePair pair = new AccessRequestSiteClearancePair();
                pair.ItemKey = key;
                pair.IsExclusion = false;
                site.Container.Add(pair);
            }

            site.CustomClearanceList = new[] { kept };

            Assert.Equal(new[] { kept }, site.CustomClearanceList.ToArray());
        }
    }
}
