/*
 * Defines a serializable door action, also marked IMomentaryAction, that sets ModeStatus to the
 * number of DoorModeStatus.MomentaryUnlock as text. Its ActionEditor attribute binds it to the
 * generic editor for Door objects under the same configuration type string the constructor
 * assigns.
 */
using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary> 
    /// Momentary door unlock action
    /// </summary>
    [Serializable]
    [ActionEditor(CustomEditor = "GenericEditor", ConfigurationType = "LanneDex.NextGen.Client.Actions.MomentaryUnLockDoor", ObjectType = "LanneDex.NextGen.Common.SecurityObjects.Door")]
    public class MomentaryUnLockDoor : SetProperty, ICauseListAction, ITargetAction, IActionExecutor, IMomentaryAction
    {
        public MomentaryUnLockDoor()
        {
            this.Property = "ModeStatus";

            // The name round trip through Enum.Parse returns the same member, and Convert.ToInt32
            // extracts its underlying number.
            var iDoorModeValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(DoorModeStatus),
                    DoorModeStatus.MomentaryUnlock.ToString(), false), CultureInfo.InvariantCulture);

            this.Value = iDoorModeValue.ToString(CultureInfo.InvariantCulture);
            // This matches the ConfigurationType in the ActionEditor attribute.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.MomentaryUnLockDoor";
        }

    }
}
