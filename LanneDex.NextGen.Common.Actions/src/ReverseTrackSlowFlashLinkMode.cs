/*
 * Defines a serializable action, limited to outputs by ActionFilterAttribute, that on construction
 * sets OutputLinkModes to the number of OutputLinkModes.RevTrackSlow as invariant text. It also
 * records its client configuration type, and relies entirely on SetProperty for everything else.
 */
namespace LanneDex.NextGen.Common.Actions
{
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary>
    /// The Reverse Track SlowFlash Link Mode action class.
    /// </summary>
    [Serializable]
    [ActionFilterAttribute(ActionFilterTypes.Outputs)]
    public class ReverseTrackSlowFlashLinkMode : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the ReverseTrackSlowFlashLinkMode class.
        /// </summary>
        public ReverseTrackSlowFlashLinkMode()
        {
            this.Property = "OutputLinkModes";

            // Round-tripping the member through its name and a case-sensitive Enum.Parse returns
            // that member, so Convert.ToInt32 yields its number. Convert.ToInt32 would throw
            // OverflowException if that number exceeded the int range.
            int iLinkModeValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(OutputLinkModes),
                    (SecurityObjectDefinitions.OutputLinkModes.RevTrackSlow).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Invariant formatting gives plain digits.
            this.Value = iLinkModeValue.ToString(CultureInfo.InvariantCulture);

            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.ReverseTrackSlowFlashLinkMode";
        }
    }
}
