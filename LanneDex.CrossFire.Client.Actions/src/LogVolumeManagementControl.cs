/*
 * Edits an ILogVolumeManagement action. Initialize lists the enabled log configurations fetched
 * through ClientServerConnection as translated names in comboBox1, filling _logTypeRecords in the
 * same order so a combo index maps to the same slot in both. Choosing an entry writes that type's
 * full name to the action's LogType. The radio buttons switch between backup-and-delete and
 * delete-only, but only when the action is a concrete LogVolumeManagement. With no action,
 * Initialize returns at once and the lists stay empty.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Client.Actions
{
    /// <summary>
    /// This class is a user interface for the action LogVolumeManagement
    /// </summary>
    public partial class LogVolumeManagementControl : UserControl
    {
        #region Private Fields

        ILogVolumeManagement _action;
        /// <summary>
        /// Sized to the whole collection count, but only the first entries, up to the number of
        /// combo items, are filled; disabled configurations leave trailing slots null.
        /// </summary>
        private Type[] _logTypeRecords; // Maintains the collection of MessageTypes (the type of log volumes supported)
        #endregion

        #region Constructors

        /// <summary>
        /// Public constructor of the LogVolumeManagementControl class
        /// </summary>
        public LogVolumeManagementControl()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="action">Reference to an LogVolumeManagement instance</param>
        /// <param name="configType">Configuration type</param>
        public LogVolumeManagementControl(ILogVolumeManagement action, string configType)
        {
            if (action == null) throw new System.ArgumentException("action");
            _action = action;
            _action.ConfigurationType = configType;

            // InitializeComponent has to run before Initialize, because Initialize fills comboBox1
            // and sets the radio buttons.
            InitializeComponent();
            Initialize();
        }

        #endregion

        #region Private Methods

        private void LogVolumeManagementControl_Load(object sender, System.EventArgs e)
        {
        }
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The index is valid in _logTypeRecords because both were filled in the same order by
            // Initialize.
            _action.LogType = _logTypeRecords[comboBox1.SelectedIndex].FullName;
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_action is LogVolumeManagement)
            {
                // Choosing delete-only shows the red warning label; backup-and-delete hides it.
                lblWarning.Visible = rbDeleteOnly.Checked;
                (_action as LogVolumeManagement).VolumeManagementAction = rbDeleteOnly.Checked ? LogVolumeManagement.VolumeManagementActionType.DeleteOnly : LogVolumeManagement.VolumeManagementActionType.BackupAndDelete;
            }
        }
        private void Initialize()
        {
            if (_action == null) return;
            Type logConfigType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.LogConfig"];
            IDataServiceCollection logConfigCollection = ClientServerConnection.Instance.FindCollection(logConfigType, null, null) as IDataServiceCollection;
            
            if (logConfigCollection != null && logConfigCollection.Count > 0)
            {
                _logTypeRecords = new Type[logConfigCollection.Count];
                int index = 0;
                int selectedIndex = 0;
                bool isExisting = false;
                // With a LogType already set, the matching entry is preselected; otherwise the
                // first listed entry is.
                if (_action.LogType != null && _action.LogType.Length > 0)
                {
                    isExisting = true;
                }

                foreach (ILogConfig logConfig in logConfigCollection)
                {
                    if (logConfig.Enabled)
                    {
                        _logTypeRecords[index] = TypeManager.Instance[logConfig.MessageType];
                        // A message type that TypeManager cannot resolve is skipped, and because
                        // index does not advance, the next resolved type overwrites that slot.
                        if (_logTypeRecords[index] != null)
                        {
                            // The display text comes from the type's own assembly, from the
                            // resource set named after its namespace plus ".Properties.Resources",
                            // keyed by the type's short name.
                            string resourceName = CoreUtilities.GetTranslatedStringFromResourceId(new ResourceManager(_logTypeRecords[index].Namespace + ".Properties.Resources", _logTypeRecords[index].Assembly),
                                                                                                  _logTypeRecords[index].Name);
                            // Example: configurations A (enabled), B (disabled) and C (enabled)
                            // with LogType equal to C's message type give items A and C, and
                            // selectedIndex becomes 1.
                            if ((isExisting) && (logConfig.MessageType.Equals(_action.LogType)))
                            {
                                selectedIndex = index;
                            }
                            comboBox1.Items.Add(resourceName);
                            index++;
                        }
                    }
                }

                if (index > 0)
                {
                    // Changing SelectedIndex fires comboBox1_SelectedIndexChanged, which also
                    // writes LogType.
                    comboBox1.SelectedIndex = selectedIndex;
                    _action.LogType = _logTypeRecords[selectedIndex].FullName;
                }
                if (_action is LogVolumeManagement)
                {
                    // Setting Checked fires radioButton_CheckedChanged, which writes the same
                    // action value back and sets the warning label's visibility.
                    rbBackupAndDelete.Checked = (_action as LogVolumeManagement)?.VolumeManagementAction == LogVolumeManagement.VolumeManagementActionType.BackupAndDelete;
                    rbDeleteOnly.Checked = (_action as LogVolumeManagement)?.VolumeManagementAction == LogVolumeManagement.VolumeManagementActionType.DeleteOnly;
                }
                else
                {
                    // Other ILogVolumeManagement implementations have no action choice, so the
                    // radio buttons and their labels are hidden.
                    lblWarning.Visible = false;
                    lblSelectAction.Visible = false;
                    rbBackupAndDelete.Visible = false;
                    rbDeleteOnly.Visible = false;
                }

            }
        }

        #endregion
    }
}
