using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Enable Counting Only
    /// </summary>
    [Serializable]
    public class EnableCountingOnly : SetProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnableCountingOnly"/> class.
        /// </summary>
        public EnableCountingOnly()
        {
            // The three counting commands all write this property, so each one replaces whichever
            // counting mode was set before.
            this.Property = "OccupancyTestingStateStatus";
            // Sends the numeric value of AreaOccupancyTestingState.Enabled as invariant text.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(AreaOccupancyTestingState), AreaOccupancyTestingState.Enabled.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.EnableCountingOnly";
        }
    }
}
