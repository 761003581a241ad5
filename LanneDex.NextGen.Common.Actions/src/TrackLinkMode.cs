/*
 * Defines a serializable action, restricted to outputs through ActionFilterAttribute, that on
 * construction targets the OutputLinkModes property with the number of OutputLinkModes.Track as
 * text and names its client configuration type. It and the TrackFast, TrackSlow, RevTrack,
 * RevTrackFast and RevTrackSlow actions share one property and one pattern, differing only in the
 * enum member and the type string.
 */
namespace LanneDex.NextGen.Common.Actions
{
    // Make the target switch track the input switching state
    using System;

    using LanneDex.NextGen.Common.SecurityObjects;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.LogMessageFormats;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System.Globalization;

    /// <summary> 
    ///  the track link mode action class.
    /// </summary>
    [Serializable]
    [ActionFilterAttribute(ActionFilterTypes.Outputs)]
    public class TrackLinkMode : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the TrackLinkMode class.
        /// </summary>
        public TrackLinkMode()
        {
            // The literal must match the property's name exactly, because it is stored as plain
            // text.
            this.Property = "OutputLinkModes";

            // Enum.Parse on the member's own name, case-sensitive, gives back that member, and
            // Convert.ToInt32 then extracts its underlying number.
            int iLinkModeValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(OutputLinkModes),
                    (SecurityObjectDefinitions.OutputLinkModes.Track).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Invariant culture makes the digits identical on every machine.
            this.Value = iLinkModeValue.ToString(CultureInfo.InvariantCulture);

            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.TrackLinkMode";
        }
    }
}
