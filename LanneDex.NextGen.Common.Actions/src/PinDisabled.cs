namespace LanneDex.NextGen.Common.Actions
{
    // Disable the pin required on the target reader
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the pin disabled action class.
    /// </summary>
    [Serializable]
    public class PinDisabled : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the PinDisabled class.
        /// </summary>
        public PinDisabled()
        {

            // Writes PinRequiredStatus with NotRequired; PinNotRequired stores the same value
            // under another client type.
            this.Property = "PinRequiredStatus";
            // The NotRequired member's own name parses back exactly, giving its underlying
            // integer.
            int iPinRequiredValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(ReaderPinRequirement),
                    (SecurityObjectDefinitions.ReaderPinRequirement.NotRequired).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Stored as invariant text so the number does not change with locale.
            this.Value = iPinRequiredValue.ToString(CultureInfo.InvariantCulture);

            // Client type is DisablePin, a string that must match the client action exactly.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.DisablePin";
        }
    }
}
