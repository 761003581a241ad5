using System;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Grace All
    /// </summary>
    [Serializable]
    public class GraceAll : LanneDex.CrossFire.Common.Actions.SetProperty, IMomentaryAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GraceAll"/> class.
        /// </summary>
        public GraceAll()
        {
            // The value here is the literal text "true", not a number taken from an enum.
            this.Property = "GraceAll";
            this.Value = "true";
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.GraceAll";
        }
    }
}
