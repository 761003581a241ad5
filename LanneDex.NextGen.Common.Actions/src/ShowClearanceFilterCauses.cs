using System;
using LanneDex.CrossFire.Common.Actions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Action to show clearance filter causes
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.ActionSetFilter)]
    public class ShowClearanceFilterCauses : SetProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShowClearanceFilterCauses"/> class.
        /// </summary>
        public ShowClearanceFilterCauses()
        {
            // The ActionFilter attribute limits this action to action-set filtering.
            this.Property = "ShowClearanceFilterCauses";
            // This assigns a bool rather than text, unlike the string values the other commands
            // assign.
            this.Value = true;
            // Ends in "Cause" with no trailing s, so it is not the same as the property name.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.ShowClearanceFilterCauses";
        }
    }
}
