using System;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Clear Area Count
    /// </summary>
    [Serializable]
    public class ClearAreaCount : LanneDex.CrossFire.Common.Actions.SetProperty, IMomentaryAction, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClearAreaCount"/> class.
        /// </summary>
        public ClearAreaCount()
        {
            // A momentary trigger that sends the literal text "true", not an enum number.
            this.Property = "ClearAreaCount";
            this.Value = "true";
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.ClearAreaCount";
        }
    }
}
