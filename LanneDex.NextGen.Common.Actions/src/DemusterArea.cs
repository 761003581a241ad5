using System;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Demuster Area
    /// </summary>
    [Serializable]
    public class DemusterArea : LanneDex.CrossFire.Common.Actions.SetProperty, IMomentaryAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DemusterArea"/> class.
        /// </summary>
        public DemusterArea()
        {
            // A momentary trigger that sends the literal text "true".
            this.Property = "DemusterArea";
            this.Value = "true";
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.DemusterArea";
        }
    }
}
