using System;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Remove All Personnel From Area
    /// </summary>
    [Serializable]
    public class RemoveAllPersonnelFromArea : LanneDex.CrossFire.Common.Actions.SetProperty, IMomentaryAction, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RemoveAllPersonnelFromArea"/> class.
        /// </summary>
        public RemoveAllPersonnelFromArea()
        {
            // A momentary trigger that sends the literal text "true" to the area.
            this.Property = "RemoveAllPersonnelFromArea";
            this.Value = "true";
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.RemoveAllPersonnelFromArea";
        }
    }
}
