namespace LanneDex.NextGen.Common.Actions
{
    // Enable the pin required on the target reader
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the pin required action class.
    /// </summary>
    [Serializable]
    public class PinRequired : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {

        /// <summary>
        /// Initializes a new instance of the PinRequired class.
        /// </summary>
        public PinRequired()
        {

            // Same property and Yes value as PinEnabled; only ConfigurationType tells the two
            // apart.
            this.Property = "PinRequiredStatus";
            // The Yes member's own name always parses back, yielding its underlying integer.
            int iPinRequiredValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(ReaderPinRequirement),
                    (SecurityObjectDefinitions.ReaderPinRequirement.Yes).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Stored as invariant-culture digits so every locale reads the same.
            this.Value = iPinRequiredValue.ToString(CultureInfo.InvariantCulture);

            // This string is what distinguishes the action from PinEnabled on the client side, so
            // keep it distinct.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.PinRequired";
        }
    }
}
