    namespace LanneDex.NextGen.Common.Actions
{
    // Disable the entrance reader on the target door
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the door entrance reader disabled action class.
    /// </summary>
    [Serializable]
    public class DoorEntranceReaderDisabled : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the DoorEntranceReaderDisabled class.
        /// </summary>
        public DoorEntranceReaderDisabled()
        {

            // Entrance and exit reader actions share ISCReaderStatus and differ only in the value
            // written.
            this.Property = "ISCReaderStatus";
            // The Disabled member's own name always parses back, yielding its underlying integer.
            int iISCReaderValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(ISCReaderStatus),
                    (SecurityObjectDefinitions.ISCReaderStatus.Disabled).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Stored as invariant-culture text so locales cannot alter the digits.
            this.Value = iISCReaderValue.ToString(CultureInfo.InvariantCulture);

            // Client action type matched by this exact string.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorEntranceReaderDisabled";
        }

    }
}
