using System.Windows.Forms;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

namespace NextGenClient.Tests
{
    /// <summary>
    /// A board's hardware grids when the board is renamed (the iSTAR ACM board editor calls this on
    /// each of its grids): the rows of objects not created yet carry generated names that end in
    /// "-" and the board's name, and take the new name; rows of existing objects keep theirs.
    /// </summary>
    public class HardwareGridTests
    {
        [Fact]
        public void RenamingTheBoardRenamesOnlyTheGeneratedRowNames()
        {
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView { GridType = typeof(iStarInput), AllowUserToAddRows = false };
                form.Controls.Add(grid);
                for (int i = 0; i < 4; i++)
                {
                    grid.Columns.Add(new DataGridViewTextBoxColumn());
                }
                grid.Rows.Add(null, "1", false, "iStarInput1-ACM-Old");
                grid.Rows.Add(null, "2", false, "Front door contact");
                grid.Rows[1].Tag = new iStarInput();
                grid.Rows.Add(null, "3", false, "iStarInput3-ACM-Old");

                HardwareGridUtilities.ResetNameColumn(grid, "ACM 2");

                Assert.Equal("iStarInput1-ACM 2", grid[3, 0].Value);
                Assert.Equal("Front door contact", grid[3, 1].Value);
                Assert.Equal("iStarInput3-ACM 2", grid[3, 2].Value);
            }
        }
    }
}
