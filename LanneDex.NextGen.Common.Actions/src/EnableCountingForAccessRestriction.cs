using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Enable Counting for Access Restriction
    /// </summary>
    [Serializable]
    public class EnableCountingForAccessRestriction : SetProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnableCountingForAccessRestriction"/> class.
        /// </summary>
        public EnableCountingForAccessRestriction()
        {
            // Shares OccupancyTestingStateStatus with the other counting commands, so only the
            // value selects the mode.
            this.Property = "OccupancyTestingStateStatus";
            // Sends the numeric value of EnabledForAccessRestriction as invariant text.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(AreaOccupancyTestingState), AreaOccupancyTestingState.EnabledForAccessRestriction.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.EnableCountingForAccessRestriction";
        }
    }
}
