using System;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Grace All Partitions
    /// </summary>
    [Serializable]
    public class GraceAllPartitions : LanneDex.CrossFire.Common.Actions.SetProperty, IMomentaryAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GraceAllPartitions"/> class.
        /// </summary>
        public GraceAllPartitions()
        {
            // Sets a different property from GraceAll, although both send the literal text "true".
            this.Property = "GraceAllPartitions";
            this.Value = "true";
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.GraceAllPartitions";
        }
    }
}
