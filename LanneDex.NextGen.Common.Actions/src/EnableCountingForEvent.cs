using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Enable Counting for Event
    /// </summary>
    [Serializable]
    public class EnableCountingForEvent : SetProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnableCountingForEvent"/> class.
        /// </summary>
        public EnableCountingForEvent()
        {
            // Shares OccupancyTestingStateStatus with EnableCountingOnly and
            // EnableCountingForAccessRestriction.
            this.Property = "OccupancyTestingStateStatus";
            // Sends the numeric value of EnabledForEvent as invariant text.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(AreaOccupancyTestingState), AreaOccupancyTestingState.EnabledForEvent.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.EnableCountingForEvent";
        }
    }
}
