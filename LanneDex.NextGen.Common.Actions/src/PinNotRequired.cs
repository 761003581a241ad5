namespace LanneDex.NextGen.Common.Actions
{
    // Disable the pin required on the target reader
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the pin not required action class.
    /// </summary>
    [Serializable]
    public class PinNotRequired : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {

        /// <summary>
        /// Initializes a new instance of the PinNotRequired class.
        /// </summary>
        public PinNotRequired()
        {

            // Same property and NotRequired value as PinDisabled; only ConfigurationType tells the
            // two apart.
            this.Property = "PinRequiredStatus";
            // Parsing the member's own name is exact, so this is always the NotRequired number.
            int iPinRequiredValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(ReaderPinRequirement),
                    (SecurityObjectDefinitions.ReaderPinRequirement.NotRequired).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Invariant-culture text keeps the stored value locale-independent.
            this.Value = iPinRequiredValue.ToString(CultureInfo.InvariantCulture);

            // This string is what distinguishes the action from PinDisabled on the client side, so
            // keep it distinct.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.PinNotRequired";
        }
    }
}
