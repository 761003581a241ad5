using System.Windows.Forms;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.GeneralPurposeInterface.Client;
using LanneDex.NextGen.GeneralPurposeInterface.Objects;

namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    /// <summary>
    /// Bi-directional action configuration class
    /// </summary>
    public class BiDirectionalActionConfiguration : IActionConfiguration
    {
        private BiDirectionalActionControl _BiDirectionalActionControl;
        private BiDirectionalCommand _action = new BiDirectionalCommand();

        /// <summary>
        /// Creates the configuration with a new command of this configuration type.
        /// </summary>
        public BiDirectionalActionConfiguration()
        {
            // The full type name lets a saved command be matched back to this configuration type.
            _action.ConfigurationType = typeof(BiDirectionalActionConfiguration).FullName;
            // This goes through the setter, which casts back to the same command, so the field
            // keeps its value.
            ActionObject = _action;
        }

        /// <summary>
        /// Editor property
        /// </summary>
        public Control Editor
        {
            get
            {
                // After ActionObject is set to something that is not a BiDirectionalCommand, the
                // field is null and no editor is offered.
                if (_action == null)
                    return null;
                if (_BiDirectionalActionControl == null)
                {
                    // The control is built once and reused, so edits survive repeated reads of
                    // Editor.
                    _BiDirectionalActionControl = new BiDirectionalActionControl(_action);
                }
                return _BiDirectionalActionControl;
            }
        }

        /// <summary>
        /// Details property
        /// </summary>
        public string Details
        {
            get
            {
                // Zero means no action was chosen, so the description stays empty.
                return _action != null && _action.ActionId != 0 ? new BiDirectionalActionComboItem(_action.ActionId).ToString() : string.Empty;
            }
        }

        /// <summary>
        /// Gets/sets the IActionExecutor object.
        /// </summary>
        public IActionExecutor ActionObject
        {
            get
            {
                if (_BiDirectionalActionControl == null)
                {
                    return _action;
                }
                // Once the editor exists, its command is returned in place of the field.
                return _BiDirectionalActionControl.BiDirectionalCommand;
            }
            set { _action = value as BiDirectionalCommand; }
        }

        /// <summary>
        /// process the changes to the user saving any added/changed/delete resources
        /// </summary>
        /// <returns>success/failure</returns>
        public bool Saving()
        {
            // With no editor ever opened nothing changed, so saving counts as success.
            return _BiDirectionalActionControl == null || _BiDirectionalActionControl.Saving();
        }
    }
}
