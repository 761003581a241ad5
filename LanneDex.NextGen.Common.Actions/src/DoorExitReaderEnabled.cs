namespace LanneDex.NextGen.Common.Actions
{
    // Enable the exit reader on the target door
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the door exit reader enabled action class.
    /// </summary>
    [Serializable]
    public class DoorExitReaderEnabled : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the DoorExitReaderEnabled class.
        /// </summary>
        public DoorExitReaderEnabled()
        {

            // Uses the same ISCReaderStatus property as the entrance actions, with the ExitEnabled
            // value.
            this.Property = "ISCReaderStatus";
            // Parsing the ExitEnabled member's own name back gives its numeric value without fail.
            int iISCReaderValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(ISCReaderStatus),
                    (SecurityObjectDefinitions.ISCReaderStatus.ExitEnabled).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Invariant culture keeps the stored digits fixed across locales.
            this.Value = iISCReaderValue.ToString(CultureInfo.InvariantCulture);

            // Client action type matched by this exact string.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorExitReaderEnabled";
        }

    }
}
