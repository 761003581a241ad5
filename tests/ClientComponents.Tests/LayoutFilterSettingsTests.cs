using System;
using System.Linq;
using LanneDex.CrossFire.Client.ClientComponents.ApplicationLayout;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// A layout's saved filter settings, applied to its filter again, give back the filter as it
    /// was saved.
    /// </summary>
    public class LayoutFilterSettingsTests
    {
        static LayoutFilterSettingsTests()
        {
            // as the program starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        private static ApplicationLayoutFilterItem Partition(int id, bool dedicated)
        {
            return new ApplicationLayoutFilterItem { FilterItemKey = new ObjectKey(typeof(Partition), new object[] { id }), IsDedicated = dedicated, Enabled = true };
        }

        [Fact]
        public void SavedSettingsDropAPartitionAddedSinceTheSave()
        {
            // the layout's own partition 1 and the operator's partition 3, saved
            var filter = new ObjectFilter();
            filter.AddFilter(Partition(1, true));
            filter.AddFilter(Partition(3, false));
            var saved = new ObjectFilterSettings(filter);

            // the operator adds partition 2, then the saved settings are applied
            filter.AddFilter(Partition(2, false));
            saved.AdjustFilter(filter);

            Assert.Equal(new[] { 1, 3 }, filter.FilterList.Select(item => item.FilterItemID).OrderBy(id => id));
            Assert.True(filter.FilterList.Single(item => item.FilterItemID == 1).IsDedicated);
        }
    }
}
