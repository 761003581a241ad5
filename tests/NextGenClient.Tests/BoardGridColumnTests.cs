using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

namespace NextGenClient.Tests
{
    /// <summary>
    /// A board's hardware grid as the board editors set it up (HardwareGridUtilities, then the
    /// framework's Initialized once the board is loaded): the grid builds a column of the kind each
    /// display column names, and a row per slot.
    /// </summary>
    public class BoardGridColumnTests
    {
        [Fact]
        public void TheHardwareGridBuildsItsEditConfiguredNameAndTemplateColumns()
        {
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView { GridType = typeof(iStarInput), GridRows = 8, AllowUserToAddRows = false };
                form.Controls.Add(grid);

                HardwareGridUtilities.InitializeHardwareGridColumns(grid, 1, true);
                grid.Initialized();

                Assert.Equal(5, grid.ColumnCount);
                Assert.IsType<DataGridViewButtonColumn>(grid.Columns[0]);
                Assert.IsType<DataGridViewTextBoxColumn>(grid.Columns[1]);
                Assert.IsType<DataGridViewCheckBoxColumn>(grid.Columns[2]);
                Assert.IsType<DataGridViewTextBoxColumn>(grid.Columns[3]);
                DataGridViewSelectionColumn template = Assert.IsType<DataGridViewSelectionColumn>(grid.Columns[4]);
                Assert.True(template.IsTemplate);
                Assert.Equal(8, grid.RowCount);
                Assert.Equal("...", grid[0, 0].Value);
            }
        }
    }
}
