namespace LanneDex.NextGen.Common.Actions
{
    // Enable the entrance reader on the target door
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the door entrance reader enabled action class.
    /// </summary>
    [Serializable]
    public class DoorEntranceReaderEnabled : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the DoorEntranceReaderEnabled class.
        /// </summary>
        public DoorEntranceReaderEnabled()
        {

            // Entrance and exit reader actions share ISCReaderStatus and differ only in the value
            // written.
            this.Property = "ISCReaderStatus";
            // The Enabled member's own name always parses back, yielding its underlying integer.
            int iISCReaderValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(ISCReaderStatus),
                    (SecurityObjectDefinitions.ISCReaderStatus.Enabled).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Stored as invariant-culture text so locales cannot alter the digits.
            this.Value = iISCReaderValue.ToString(CultureInfo.InvariantCulture);

            // Client action type matched by this exact string.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorEntranceReaderEnabled";
        }

    }
}
