/*
 * Lists the log message volumes the server returns and lets the user apply an operation to each
 * selected row. The operation code is written onto the volume object kept in the row's Tag, and
 * that volume is persisted, so the server acts when the volume is saved. LoadVolumes fills the
 * grid on Load, on Refresh and after every operation run. RunOperation depends on it having stored
 * each volume in its row's Tag. The three operation buttons differ only in the code they pass.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.LogMessageBackup
{
    /// <summary>
    /// The log message backup tool: the log message volumes (name, log, first and last message
    /// time, status, file) with Backup, Restore and Remove for the selected ones; each runs on
    /// the server as the volume's operation (1 backup, 2 truncate, 3 restore) when the volume is
    /// saved. Held as a child of the tool's window, so it is made without a frame.
    /// </summary>
    public class formLogMessageBackup : Form
    {
        /// <summary>
        /// These are the values written to LogMessageVolume.Operation; the Remove button sends
        /// TruncateOperation (2).
        /// </summary>
        private const int BackupOperation = 1;
        private const int TruncateOperation = 2;
        private const int RestoreOperation = 3;
        private readonly DataGridView _volumeGrid = new DataGridView();

        public formLogMessageBackup()
        {
            // TopLevel must be false before the form can be placed inside another control's
            // Controls collection, or WinForms throws when it is added.
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
            _volumeGrid.Dock = DockStyle.Fill;
            _volumeGrid.ReadOnly = true;
            _volumeGrid.AllowUserToAddRows = false;
            _volumeGrid.AllowUserToDeleteRows = false;
            _volumeGrid.RowHeadersVisible = false;
            _volumeGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _volumeGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string column in new[] { "Name", "Log", "Start", "End", "Status", "File" })
            {
                _volumeGrid.Columns.Add(column, column);
            }
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            AddButton(buttons, "Backup", delegate { RunOperation(BackupOperation); });
            AddButton(buttons, "Restore", delegate { RunOperation(RestoreOperation); });
            AddButton(buttons, "Remove", delegate { RunOperation(TruncateOperation); });
            AddButton(buttons, "Refresh", delegate { LoadVolumes(); });
            // The grid is added before the button panel. WinForms docks from the last control in
            // the collection back to the first, so the bottom panel takes its strip first and the
            // Fill grid gets the rest.
            Controls.Add(_volumeGrid);
            Controls.Add(buttons);
            // The grid is filled when the form loads, and Show then makes this child form visible
            // inside its parent.
            Load += delegate { LoadVolumes(); Show(); };
        }

        private static void AddButton(FlowLayoutPanel buttons, string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            buttons.Controls.Add(button);
        }

        private void LoadVolumes()
        {
            // Rows are cleared before the query, so a null result leaves the grid empty instead of
            // showing the previous volumes.
            _volumeGrid.Rows.Clear();
            IEnumerable volumes = ClientServerConnection.Instance.FindCollection(typeof(LogMessageVolume), null, null) as IEnumerable;
            if (volumes == null)
            {
                return;
            }

            foreach (LogMessageVolume volume in volumes)
            {
                // Times are converted to local time and formatted in the user's culture, for
                // display only.
                int row = _volumeGrid.Rows.Add(volume.Name, volume.LogType, volume.StartDateTime.ToLocalTime().ToString(CultureInfo.CurrentCulture),
                    volume.EndDateTime.ToLocalTime().ToString(CultureInfo.CurrentCulture), volume.Status, volume.FileName);
                // The Tag keeps the volume object itself; RunOperation reads it back and persists
                // that same instance.
                _volumeGrid.Rows[row].Tag = volume;
            }
        }

        private void RunOperation(int operation)
        {
            // Each selected row is handled in turn. With no row selected, nothing is sent, but the
            // grid is still reloaded.
            foreach (DataGridViewRow row in _volumeGrid.SelectedRows)
            {
                LogMessageVolume volume = (LogMessageVolume)row.Tag;
                volume.Operation = operation;
                ServerResult result = ClientServerConnection.Instance.PersistObject(volume);
                // A null result counts as success. The first error is shown with the volume's name
                // as caption and the loop stops, so later selected volumes are not sent, while
                // those already saved keep their operation.
                if (result != null && result.Exception != null)
                {
                    MessageBox.Show(this, result.Exception.Message, volume.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
            }
            // The grid is reloaded even after an error, so it shows the server's current statuses
            // and the Tags hold fresh objects.
            LoadVolumes();
        }
    }
}
