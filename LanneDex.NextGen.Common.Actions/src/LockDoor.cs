/*
 * Builds a serializable door action that, on construction, targets the ModeStatus property with
 * the number of DoorModeStatus.Locked stored as text. The ActionEditor attribute ties it to the
 * generic editor and to Door objects, using the same configuration type string the constructor
 * assigns.
 */
namespace LanneDex.NextGen.Common.Actions
{
    // Lock the target door (allow no access)
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the lock door action class.
    /// </summary>
    [Serializable]
    [ActionEditor(CustomEditor = "GenericEditor", ConfigurationType = "LanneDex.NextGen.Client.Actions.LockDoor", ObjectType = "LanneDex.NextGen.Common.SecurityObjects.Door")]
    public class LockDoor : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the LockDoor class.
        /// </summary>
        public LockDoor()
        {
            // UnLockDoor and SecureDoor also target ModeStatus; only the DoorModeStatus member
            // they store differs.
            this.Property = "ModeStatus";

            // Parsing the member's own name case-sensitively always matches, so this yields that
            // member's underlying number.
            int iDoorModeValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(DoorModeStatus),
                    (SecurityObjectDefinitions.DoorModeStatus.Locked).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            this.Value = iDoorModeValue.ToString(CultureInfo.InvariantCulture);

            // This must stay identical to the ConfigurationType given in the ActionEditor
            // attribute above.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.LockDoor";
        }

    }
}
