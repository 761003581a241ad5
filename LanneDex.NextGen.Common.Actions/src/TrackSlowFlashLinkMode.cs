/*
 * Defines a serializable action, filtered to outputs, that on construction sets the
 * OutputLinkModes property to the number of OutputLinkModes.TrackSlow as invariant text. It also
 * records its client configuration type and inherits every other behaviour from SetProperty.
 */
namespace LanneDex.NextGen.Common.Actions
{
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary>
    /// The Track SlowFlash Link Mode action class.
    /// </summary>
    [Serializable]
    [ActionFilterAttribute(ActionFilterTypes.Outputs)]
    public class TrackSlowFlashLinkMode : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the TrackSlowFlashLinkMode class.
        /// </summary>
        public TrackSlowFlashLinkMode()
        {
            this.Property = "OutputLinkModes";

            // Parsing the member name case-sensitively always succeeds, and Convert.ToInt32 yields
            // that member's underlying number, or throws OverflowException if it exceeds the int
            // range.
            int iLinkModeValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(OutputLinkModes),
                    (SecurityObjectDefinitions.OutputLinkModes.TrackSlow).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // A member numbered 6 would be stored as "6".
            this.Value = iLinkModeValue.ToString(CultureInfo.InvariantCulture);

            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.TrackSlowFlashLinkMode";
        }
    }
}
