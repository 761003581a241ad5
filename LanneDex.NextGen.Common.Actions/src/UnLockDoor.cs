namespace LanneDex.NextGen.Common.Actions
{
    // Unlock the target door (allow access based on door properties)
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the unlock door action class.
    /// </summary>
    [Serializable]
    [ActionEditor(CustomEditor = "GenericEditor", ConfigurationType = "LanneDex.NextGen.Client.Actions.UnLockDoor", ObjectType = "LanneDex.NextGen.Common.SecurityObjects.Door")]
    public class UnLockDoor : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the UnLockDoor class.
        /// </summary>
        public UnLockDoor()
        {
            // Sets ModeStatus to UnLocked; the ActionEditor attribute ties the action to Door
            // objects.
            this.Property = "ModeStatus";

            // The UnLocked member's own name parses back exactly, giving its numeric value.
            int iDoorModeValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(DoorModeStatus),
                    (SecurityObjectDefinitions.DoorModeStatus.Unlocked).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Invariant culture keeps the stored number the same on every locale.
            this.Value = iDoorModeValue.ToString(CultureInfo.InvariantCulture);
            // Must equal the ConfigurationType in the ActionEditor attribute; a mismatch is not
            // caught at compile time.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.UnLockDoor";
        }

    }
}
