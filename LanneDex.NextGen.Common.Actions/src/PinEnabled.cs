namespace LanneDex.NextGen.Common.Actions
{
    // Enable the pin required on the target reader
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the pin enabled action class.
    /// </summary>
    [Serializable]
    public class PinEnabled : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {

        /// <summary>
        /// Initializes a new instance of the PinEnabled class.
        /// </summary>
        public PinEnabled()
        {

            // Writes PinRequiredStatus with the Yes value; PinRequired stores the same value under
            // a different client type.
            this.Property = "PinRequiredStatus";
            // Parsing the Yes member's own name back always succeeds and gives its numeric value.
            int iPinRequiredValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(ReaderPinRequirement),
                    (SecurityObjectDefinitions.ReaderPinRequirement.Yes).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Invariant culture keeps the stored digits identical on all locales.
            this.Value = iPinRequiredValue.ToString(CultureInfo.InvariantCulture);

            // Client type is EnablePin, a string that must match the client action exactly.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.EnablePin";
        }
    }
}
