/*
 * Defines a serializable, output-filtered action whose constructor targets the OutputLinkModes
 * property with the number of OutputLinkModes.RevTrack as text. Like its five link-mode siblings,
 * it overrides nothing from SetProperty.
 */
namespace LanneDex.NextGen.Common.Actions
{
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary>
    /// The Reverse Track Link Mode action class.
    /// </summary>
    [Serializable]
    [ActionFilterAttribute(ActionFilterTypes.Outputs)]
    public class ReverseTrackLinkMode : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the ReverseTrackLinkMode class.
        /// </summary>
        public ReverseTrackLinkMode()
        {
            // The property name is written out as a literal string and matches the enum type's
            // name.
            this.Property = "OutputLinkModes";

            // The enum name is parsed back case-sensitively to the same member, and
            // Convert.ToInt32 then reads its underlying number.
            int iLinkModeValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(OutputLinkModes),
                    (SecurityObjectDefinitions.OutputLinkModes.RevTrack).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // For a member numbered 5, Value becomes "5".
            this.Value = iLinkModeValue.ToString(CultureInfo.InvariantCulture);

            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.ReverseTrackLinkMode";
        }
    }
}
