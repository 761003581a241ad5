namespace LanneDex.NextGen.Common.Actions
{
    // Enable the Rex on the target door
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the door rex enabled action class.
    /// </summary>
    [Serializable]
    public class DoorRexEnabled : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the DoorRexEnabled class.
        /// </summary>
        public DoorRexEnabled()
        {

            // Exit-request actions write ISCREXStatus, separate from the reader status property.
            this.Property = "ISCREXStatus";
            // The Enabled member's own name parses back exactly, giving its integer value.
            int iISCREXValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(ISCREXStatus),
                    (SecurityObjectDefinitions.ISCREXStatus.Enabled).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Stored as invariant text so the number is locale-independent.
            this.Value = iISCREXValue.ToString(CultureInfo.InvariantCulture);

            // Client action type matched by this exact string.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorRexEnabled";
        }

    }
}
