/*
 * Lists import and export results together in one read-only grid. LoadHistory runs when the
 * control loads and on each Refresh click. It clears the grid, asks the server for every import
 * result and then every export result, adds one row for each, and sorts all rows by start time,
 * newest first. The Started column holds DateTime values so the sort compares times, while Ended
 * is turned into text.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.ImportExportHistory
{
    /// <summary>
    /// The import and export history tool: every import result and export result on the
    /// server (kind, name, file, status, start and end), newest first, read again by Refresh.
    /// </summary>
    public class ImportExportHistory : UserControl
    {
        private readonly DataGridView _historyGrid = new DataGridView();

        public ImportExportHistory()
        {
            Button refresh = new Button { Text = "Refresh", Dock = DockStyle.Top };
            refresh.Click += delegate { LoadHistory(); };
            _historyGrid.Dock = DockStyle.Fill;
            _historyGrid.ReadOnly = true;
            _historyGrid.AllowUserToAddRows = false;
            _historyGrid.AllowUserToDeleteRows = false;
            _historyGrid.RowHeadersVisible = false;
            _historyGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _historyGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string column in new[] { "Kind", "Name", "File", "Status", "Started", "Ended" })
            {
                _historyGrid.Columns.Add(column, column);
            }
            // Typed as DateTime so the sort compares times; Ended is stored as text and would sort
            // as text.
            _historyGrid.Columns["Started"].ValueType = typeof(DateTime);
            // The filling grid is added before the top-docked button, so the button takes the top
            // edge and the grid fills the rest.
            Controls.Add(_historyGrid);
            Controls.Add(refresh);
            Size = new System.Drawing.Size(700, 400);
            Load += delegate { LoadHistory(); };
        }

        private void LoadHistory()
        {
            // Cleared first, so a refresh does not add the same results twice.
            _historyGrid.Rows.Clear();
            foreach (ImportResult result in Find(typeof(ImportResult)))
            {
                AddRow("Import", result.Name, result.ImportFileName, result.Status, result.CreatedAtTime, result.EndAtTime);
            }
            foreach (ExportResult result in Find(typeof(ExportResult)))
            {
                AddRow("Export", result.Name, result.ExportFileName, result.Status, result.CreatedAtTime, result.EndAtTime);
            }
            // The sort interleaves both kinds: for example, an export started at 11:00 is listed
            // above an import started at 10:00.
            _historyGrid.Sort(_historyGrid.Columns["Started"], System.ComponentModel.ListSortDirection.Descending);
        }

        private static IEnumerable Find(Type resultType)
        {
            // A server answer that is not enumerable, null included, becomes an empty array and
            // adds no rows.
            return ClientServerConnection.Instance.FindCollection(resultType, null, null) as IEnumerable ?? new object[0];
        }

        private void AddRow(string kind, string name, string file, object status, DateTime started, DateTime ended)
        {
            // A null status becomes an empty string. ToLocalTime treats a time of unspecified kind
            // as UTC before converting it.
            _historyGrid.Rows.Add(kind, name, file, Convert.ToString(status, CultureInfo.CurrentCulture), started.ToLocalTime(), ended.ToLocalTime().ToString(CultureInfo.CurrentCulture));
        }
    }
}
