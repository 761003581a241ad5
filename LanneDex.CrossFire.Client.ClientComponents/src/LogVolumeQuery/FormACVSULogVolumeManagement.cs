/*
 * Shows every journal log message volume in a read-only grid, rebuilt from scratch on Load and on
 * each Refresh. The Columns array names properties of the volume type. LoadVolumes makes one
 * string column per name, headed by the translated property name. It then fills one row per
 * volume, read through reflection and ordered by StartMessageUTC.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Client.ClientComponents.LogVolumeQuery
{
    /// <summary>
    /// The unified journal's volume manager window: each journal log volume with its span of
    /// messages, size, database, and its backup, database and task states (the last error with
    /// it), read from the server again on Refresh.
    /// </summary>
    public class FormACVSULogVolumeManagement : Form
    {
        /// <summary>
        /// Each entry must be a public property name of ACVSUJournalLogMessageVolume, because the
        /// row fill reads it with GetProperty by this exact name.
        /// </summary>
        private static readonly string[] Columns =
        {
            "Name", "LogType", "JournalType", "StartMessageUTC", "EndMessageUTC", "VolumeSize", "DBName",
            "DBStatus", "BackupStatus", "BackupDateTime", "TaskStatus", "LastTaskUTC", "LastErrorDetails"
        };

        private readonly DataGridView _volumes = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        private readonly Button _refresh = new Button { Dock = DockStyle.Bottom, Text = "Refresh" };

        public FormACVSULogVolumeManagement()
        {
            Text = Resources.UnifiedJournalVolumeManager;
            Width = 1000;
            Height = 500;
            Controls.Add(_volumes);
            Controls.Add(_refresh);
            _refresh.Click += (sender, e) => LoadVolumes();
            Load += (sender, e) => LoadVolumes();
        }

        private void LoadVolumes()
        {
            DataTable table = new DataTable();
            foreach (string name in Columns)
            {
                // When no translation is found, the raw property name is used as the column
                // header.
                table.Columns.Add(CoreUtilities.GetTranslatedPropertyName(typeof(ACVSUJournalLogMessageVolume), name) ?? name, typeof(string));
            }
            Cursor.Current = Cursors.WaitCursor;
            IEnumerable volumes = ClientServerConnection.Instance.FindCollection(typeof(ACVSUJournalLogMessageVolume), null, null) as IEnumerable;
            if (volumes != null)
            {
                // OfType skips elements of any other type, and rows are sorted with the earliest
                // start first.
                foreach (ACVSUJournalLogMessageVolume volume in volumes.OfType<ACVSUJournalLogMessageVolume>().OrderBy(v => v.StartMessageUTC))
                {
                    // Every value becomes text through Convert.ToString, so a null property shows
                    // as an empty string and dates display as formatted text.
                    table.Rows.Add(Columns.Select(name => (object)Convert.ToString(typeof(ACVSUJournalLogMessageVolume).GetProperty(name).GetValue(volume, null))).ToArray());
                }
            }
            // Assigning a new table replaces the previous rows and columns in one step.
            _volumes.DataSource = table;
        }
    }
}
