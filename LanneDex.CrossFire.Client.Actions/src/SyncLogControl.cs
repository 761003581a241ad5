using System;
using System.Resources;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.Actions
{
    /// <summary>
    /// Editor of the sync-log action: chooses which log the server uploads to the master server.
    /// </summary>
    public class SyncLogControl : UserControl
    {
        /// <summary>The log types the server action uploads, by the full type names it compares.</summary>
        private static readonly string[] LogTypes =
        {
            "LanneDex.CrossFire.Common.Objects.AuditLog",
            "LanneDex.CrossFire.Common.Objects.JournalLog",
            "TORLEVO.Enterprise.Common.Journal.JournalLogBase"
        };

        private readonly Common.Actions.SyncLogAction _action;
        private readonly ComboBox _logTypeComboBox = new ComboBox();

        public SyncLogControl(Common.Actions.SyncLogAction action)
        {
            _action = action;
            _logTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _logTypeComboBox.SetBounds(8, 8, 280, 21);
            Controls.Add(_logTypeComboBox);
            foreach (string logType in LogTypes)
            {
                _logTypeComboBox.Items.Add(DisplayName(logType));
            }
            int selected = _action == null ? -1 : Array.IndexOf(LogTypes, _action.LogType);
            _logTypeComboBox.SelectedIndex = selected < 0 ? 0 : selected;
            if (_action != null)
            {
                _action.LogType = LogTypes[_logTypeComboBox.SelectedIndex];
            }
            _logTypeComboBox.SelectedIndexChanged += delegate
            {
                if (_action != null)
                {
                    _action.LogType = LogTypes[_logTypeComboBox.SelectedIndex];
                }
            };
        }

        /// <summary>The log type's translated name from its own assembly's resources, as the log volume editor shows it.</summary>
        private static string DisplayName(string logType)
        {
            Type type = TypeManager.Instance[logType];
            if (type == null)
            {
                return logType.Substring(logType.LastIndexOf('.') + 1);
            }
            return CoreUtilities.GetTranslatedStringFromResourceId(new ResourceManager(type.Namespace + ".Properties.Resources", type.Assembly), type.Name);
        }
    }
}
