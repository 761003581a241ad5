using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.NextGen.Client.ClientComponents.ExplorerBar;
using Xunit;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The explorer bar editor's external applications grid, bound to its applications table as the
    /// editor binds it: after the operator sorts the grid by a column header, Remove takes out the
    /// application of the selected row.
    /// </summary>
    public class ExplorerBarTests
    {
        [Fact]
        public void RemoveInTheSortedGridRemovesTheSelectedApplication()
        {
            using (Form form = new Form())
            {
                ExplorerBarEditControl editor = new ExplorerBarEditControl();
                form.Controls.Add(editor);

                DataSet applications = new DataSet();
                DataTable table = applications.Tables.Add("ExternalApplications");
                table.Columns.Add("Name");
                table.Columns.Add("FullPath");
                table.Columns.Add("Arguments");
                table.Rows.Add("Notepad", @"C:\Windows\notepad.exe", "");
                table.Rows.Add("Calculator", @"C:\Windows\calc.exe", "");
                typeof(ExplorerBarEditControl).GetField("_externalApplicationsSet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, applications);
                DataGridView grid = (DataGridView)typeof(ExplorerBarEditControl).GetField("externalApplicationsGridView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                grid.DataSource = table;

                // sorted by name, Calculator shows first; the operator selects it and removes it
                grid.Sort(grid.Columns[0], ListSortDirection.Ascending);
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                Assert.Equal("Calculator", grid.Rows[0].Cells[0].Value);
                typeof(ExplorerBarEditControl).GetMethod("removeThirdPartyApp_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { null, EventArgs.Empty });

                Assert.Equal(new object[] { "Notepad" }, table.Rows.Cast<DataRow>().Select(r => r["Name"]).ToArray());
            }
        }
    }
}
