/*
 * Defines a serializable, output-filtered action whose constructor sets the OutputLinkModes
 * property to the number of OutputLinkModes.TrackFast as text. It also sets its client
 * configuration type, and adds no behaviour beyond what SetProperty provides.
 */
namespace LanneDex.NextGen.Common.Actions
{
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary>
    /// The Track FastFlash Link Mode action class.
    /// </summary>
    [Serializable]
    [ActionFilterAttribute(ActionFilterTypes.Outputs)]
    public class TrackFastFlashLinkMode : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the TrackFastFlashLinkMode class.
        /// </summary>
        public TrackFastFlashLinkMode()
        {
            this.Property = "OutputLinkModes";

            // The case-sensitive parse of the member's own name always matches, so this returns
            // that member's underlying number, or throws OverflowException if it does not fit an
            // int.
            int iLinkModeValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(OutputLinkModes),
                    (SecurityObjectDefinitions.OutputLinkModes.TrackFast).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // With invariant culture, a member numbered 2 is stored as "2".
            this.Value = iLinkModeValue.ToString(CultureInfo.InvariantCulture);

            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.TrackFastFlashLinkMode";
        }
    }
}
