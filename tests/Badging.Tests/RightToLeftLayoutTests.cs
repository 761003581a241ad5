/*
 * Checks that CCUREIDCommons.Utilities.HandleRightToLeftLayout mirrors a control tree when the UI
 * culture reads right to left, and leaves it unchanged under en-US. Each test builds a panel of
 * known width and runs the call inside WithUICulture. It then compares each child's Left with the
 * panel width minus the child's old Left and its width.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Badging.Tests
{
    /// <summary>
    /// CCUREIDCommons.Utilities.HandleRightToLeftLayout: the badging forms mirrored for a
    /// right-to-left UI culture.
    /// </summary>
    public class RightToLeftLayoutTests
    {
        /// <summary>
        /// Swaps in the thread's UI culture only for the call and restores the saved one in
        /// finally, so a throwing call cannot leave later tests on this thread running under ar-SA.
        /// </summary>
        private static void WithUICulture(string name, System.Action action)
        {
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
            try
            {
                action();
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }

        [Fact]
        public void RightToLeftCultureMirrorsTopLevelChildrenAndGroupContents()
        {
            var container = new Panel { Width = 500, Height = 300 };
            var button = new Button { Left = 20, Width = 100 };
            var group = new GroupBox { Left = 200, Width = 200 };
            var innerGroup = new GroupBox { Left = 5, Width = 150 };
            var inGroup = new Label { Left = 10, Width = 50 };
            var tabs = new TabControl { Left = 0, Width = 100 };
            innerGroup.Controls.Add(inGroup);
            group.Controls.Add(innerGroup);
            container.Controls.Add(button);
            container.Controls.Add(group);
            container.Controls.Add(tabs);

            WithUICulture("ar-SA", () => CCUREIDCommons.Utilities.HandleRightToLeftLayout(container, true));

            // The button is mirrored across the panel as width minus old Left minus its own width:
            // 500 - 20 - 100 = 380.
            Assert.Equal(380, button.Left);
            Assert.Equal(RightToLeft.Yes, button.RightToLeft);
            // The same rule applied to the group: 500 - 200 - 200 = 100.
            Assert.Equal(100, group.Left);
            // below the top level only a grouping control's children move, inside that control
            Assert.Equal(5, innerGroup.Left);
            // The label is mirrored within innerGroup's width rather than the panel's: 150 - 10 -
            // 50 = 90.
            Assert.Equal(90, inGroup.Left);
            Assert.Equal(RightToLeft.Yes, inGroup.RightToLeft);
            // tab controls mirror themselves and are not moved
            Assert.True(tabs.RightToLeftLayout);
            // Moving the tab control would have given 500 - 0 - 100 = 400, so Left 0 shows it was
            // skipped.
            Assert.Equal(0, tabs.Left);
        }

        [Fact]
        public void LeftToRightCultureLeavesTheLayout()
        {
            var container = new Panel { Width = 500 };
            var button = new Button { Left = 20, Width = 100 };
            container.Controls.Add(button);

            WithUICulture("en-US", () => CCUREIDCommons.Utilities.HandleRightToLeftLayout(container, true));

            Assert.Equal(20, button.Left);
            Assert.Equal(RightToLeft.No, button.RightToLeft);
        }
    }
}
