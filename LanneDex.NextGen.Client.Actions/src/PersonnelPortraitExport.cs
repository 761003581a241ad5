using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Client.Actions.Properties;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Allows the user to configure and export personnel portraits to file.
    /// </summary>
    public class PersonnelPortraitExport : IActionConfiguration
    {
        /// <summary>
        /// Gets or sets the action object that this client components binds the editor to. 
        /// </summary>
        /// <value>The action object.</value>
        public IActionExecutor ActionObject
        {
            get
            {
                // On first read, the saved per-user manual defaults are loaded. The settings
                // getter never returns null, so a new command is used when nothing is saved.
                if (_command == null)
                {
                    _command = _settings.ManualExportDefaults;
                }
                return _command;
            }
            set
            {
                // A value that is not a PersonnelPortraitExportCommand becomes null, and the next
                // get reloads the saved defaults.
                _command = value as PersonnelPortraitExportCommand;
            }
        }

        /// <summary>
        /// Gets a description of this action's details, shown in the operator selection list. 
        /// </summary>
        /// <value>The details.</value>
        public string Details
        {
            get
            {
                string details = "";
                // Reads _command directly, so ActionObject must be read or set first or this
                // throws on null.
                if (_command.TargetQuery != null)
                {
                    details = _command.TargetQuery.Name;
                }

                return details;
            }
        }

        /// <summary>
        /// Gets the control that is used to edit this action object. 
        /// </summary>
        /// <value>The editor.</value>
        public Control Editor
        {
            // Each read builds a new editor bound to the current command object, so its edits
            // change _command in place.
            get { return new PersonnelPortraitExportControl(_command); }
        }

        private PersonnelPortraitExportCommand _command;
        private PersonnelPortraitExportSettings _settings = new PersonnelPortraitExportSettings();

        /// <summary>
        /// Callback from framework - save config.
        /// </summary>
        public bool Saving()
        {
            bool saved = false;
            // Saving without a target query is refused with an exception rather than a false
            // return, so this method only ever returns true.
            if (_command.TargetQuery != null)
            {
                _settings.ManualExportDefaults = _command;
                _settings.Save();
                saved = true;
            }
            else // if query missing, throw
            {
                throw new System.Exception(Resources.ConfigErrorNoQuery);
            }
            return saved;
        }
    }
}
