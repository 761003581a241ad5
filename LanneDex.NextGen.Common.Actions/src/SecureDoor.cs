namespace LanneDex.NextGen.Common.Actions
{
    // Secure the target door  (require card)
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using System.Globalization;

    using System;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary> 
    ///  the secure door action class.
    /// </summary>
    [Serializable]
    [ActionEditor(CustomEditor = "GenericEditor", ConfigurationType = "LanneDex.NextGen.Client.Actions.SecureDoor", ObjectType = "LanneDex.NextGen.Common.SecurityObjects.Door")]
    public class SecureDoor : SetProperty, ICauseListAction, ITargetAction, IActionExecutor, IValidateAction
    {
        /// <summary>
        /// Initializes a new instance of the SecureDoor class.
        /// </summary>
        public SecureDoor()
        {
            // Sets ModeStatus to Secured; unlike the other door actions this one also implements
            // IValidateAction.
            this.Property = "ModeStatus";

            // The Secured member's own name parses back exactly, giving its numeric value.
            int iDoorModeValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(DoorModeStatus),
                    (SecurityObjectDefinitions.DoorModeStatus.Secure).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Invariant culture keeps the stored digits locale-independent.
            this.Value = iDoorModeValue.ToString(CultureInfo.InvariantCulture);

            // Must equal the ConfigurationType in the ActionEditor attribute; both are strings.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.SecureDoor";
        }

        /// <summary>
        /// Validation function used when this action is validated by the server. The Action that caused the securedoor action to be triggered is sent in
        /// this function as action item. When an event triggers the action on a door, the door validates the trigger.
        /// </summary>
        /// <param name="actionItem">The action item of the action the caused this to trigger.</param>
        public void Validate(IActionItem actionItem)
        {
            // Both casts use as, so a foreign item type or action object yields null and the
            // method returns quietly.
            var item = actionItem as ActionItem;
            var action = actionItem?.ActionObject as Actions.SecureDoor;
            // Deleted items and non-SecureDoor actions are skipped without validation.
            if (item == null || item.MarkForDeletion || action == null)
            {
                return;
            }
            // TargetType is resolved through TypeManager; only Door targets fired by an XFEvent
            // source are checked.
            var target = TypeManager.Instance[action.TargetType];
            if (!typeof(Door).IsAssignableFrom(target) || item.SourceType != typeof(XFEvent))
            {
                return;
            }
            // Keys for the door and the triggering event are built from the item's IDs for the
            // door check.
            var targetKey = new ObjectKey(target, item.TargetID);
            var sourceKey = new ObjectKey(typeof(XFEvent), item.SourceID);
            var xfEvent = item.Aggregate as XFEvent;
            // FindObject is called with false; if no Door is found, the null-conditional call
            // skips validation.
            var door = ClientServerConnection.Instance.FindObject(targetKey, false) as Door;
            door?.ValidateDoorTrigger(targetKey, sourceKey, typeof(Actions.SecureDoor), null, door, xfEvent, false);
        }
    }
}
