/*
 * Lets the user choose which database a DatabaseBackupTask backs up and, for the journal database
 * or the all-databases entry, which journal volumes to include. Initialize fills the database list
 * from the enabled BackupSystemTool objects found through the client-server connection. It appends
 * an all-databases entry and restores the task's earlier choices. The selection-changed handlers
 * then write each new choice back to the task. With the parameterless constructor there is no
 * task, so selections only change whether the volume controls are visible.
 */
using LanneDex.CrossFire.Client.Actions.Properties;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.Actions
{
    /// <summary>
    /// Provides database backup task control
    /// </summary>
    public partial class DatabaseBackupControl : UserControl
    {
        /// <summary>
        /// Task edited by this control; it is null when built with the parameterless constructor,
        /// and every handler checks for that before writing to it.
        /// </summary>
        private DatabaseBackupTask _action;
        private IDataServiceCollection _tools;

        /// <summary>
        /// Database name that, like the all-databases entry, makes the journal volume label and
        /// list visible.
        /// </summary>
        private const string ACVSU_JOURNAL = "ACVSUJournal";

        /// <summary>
        /// Constructs this instance.
        /// </summary>
        public DatabaseBackupControl()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Constructs this instance.
        /// </summary>
        /// <param name="action">DatabaseBackupmTask.</param>
        public DatabaseBackupControl(DatabaseBackupTask action)
        {
            if (action == null)
            {
                throw new ArgumentException("action");
            }

            _action = action;

            _action.ConfigurationType = typeof(DatabaseBackupAction).FullName; // ***NB. If title changes need to ensure this is kept up-to-date

            // _action is assigned first so Initialize can restore the task's saved choices, and
            // InitializeComponent must run before Initialize because Initialize adds items to the
            // combo boxes it creates.
            InitializeComponent();
            Initialize();
        }

        private void DatabaseBackupControl_Load(object sender, EventArgs e)
        {
        }

        private void cmbDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_action != null)
            {
                // Choosing the all-databases entry sets the flag, and DatabaseName still receives
                // that entry's display text.
                if (cmbDatabase.SelectedItem.ToString() == Resources.AllDatabases)
                {
                    _action.BackupAllDatabases = true;
                }
                else
                {
                    _action.BackupAllDatabases = false;
                }
                _action.DatabaseName = cmbDatabase.SelectedItem.ToString();
            }
            lblSelectVolume.Visible = cmbJournalVolumes.Visible = cmbDatabase.Text == ACVSU_JOURNAL || cmbDatabase.Text == Resources.AllDatabases;
        }

        private void cmbJournalVolumes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_action != null)
            {
                // The list position is cast straight to the enum, so the three items added in
                // Initialize must stay in the enum's order.
                _action.JournalVolumeBackupType = (DatabaseBackupTask.JournalBackupType)cmbJournalVolumes.SelectedIndex;
            }
        }

        /// <summary>
        /// Control initialisation.
        /// </summary>
        void Initialize()
        {
            Type type = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.BackupSystemTool"];
            _tools = ClientServerConnection.Instance.FindCollection(type, null, null) as IDataServiceCollection;
            // If no tool collection is found or it is empty, both lists stay empty, including the
            // all-databases entry.
            if (_tools != null && _tools.Count > 0)
            {
                // index counts only enabled tools, so it matches each name's position in the list;
                // e.g. A enabled, B disabled, C enabled, with saved name C, gives selectedIndex 1.
                int index = 0;
                int selectedIndex = 0;
                bool foundPrevious = false;

                if (_action != null && _action.DatabaseName != null && _action.DatabaseName.Length > 0)
                {
                    foundPrevious = true;
                }

                foreach (DataServiceObject obj in _tools)
                {
                    IBackupSystemTool tool = (IBackupSystemTool)obj;
                    if (tool.Enabled)
                    {
                        if (foundPrevious && tool.Name.Equals(_action.DatabaseName))
                        {
                            selectedIndex = index;
                        }
                        cmbDatabase.Items.Add(tool.Name);
                        index++;
                    }
                }

                cmbDatabase.Items.Add(Resources.AllDatabases);

                // The all-databases flag outranks any saved name match; FindString locates the
                // appended entry by prefix.
                if (_action != null && _action.BackupAllDatabases)
                {
                    selectedIndex = cmbDatabase.FindString(Resources.AllDatabases);
                }

                if (cmbDatabase.Items.Count != 0)
                {
                    // Setting SelectedIndex raises cmbDatabase_SelectedIndexChanged, which updates
                    // the task and the volume controls' visibility; if no saved name matched, the
                    // first item is chosen.
                    cmbDatabase.SelectedIndex = selectedIndex;
                    if (_action != null)
                    {
                        _action.DatabaseName = cmbDatabase.SelectedItem.ToString();
                    }
                }

                cmbJournalVolumes.Items.Add(Resources.BackupSystemToolCurrentJournalVolume);
                cmbJournalVolumes.Items.Add(Resources.BackupSystemToolAllVolumesNotBackedup);
                cmbJournalVolumes.Items.Add(Resources.BackupSystemToolAllVolumes);
                if (_action != null)
                {
                    // Restores the saved journal choice; this also raises the volume handler,
                    // which writes the same value back.
                    cmbJournalVolumes.SelectedIndex = (int)_action.JournalVolumeBackupType;
                }
            }
        }
    }
}
