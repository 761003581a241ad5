/*
 * Controls when the unlock command is offered in the context menu; execution goes through the base
 * ManualActionExecutor with the UnLockDoor action. The visibility rules match those of LockDoor.
 * Every selected door must resolve, must not be a template, must sit on an enabled controller, and
 * must not mix CC8x with other door kinds. A group key defers to
 * DoorClientComponent.HelperClass.CheckDoorGroup. The door found for a key is cached in
 * ClientComponent.Tag together with that key, in the same two-entry form the other door executors
 * read.
 */
namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.NextGen.Common.Actions;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// Unlock Door.
    /// </summary>
    public class UnlockDoor : ManualActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnlockDoor" /> class.
        /// </summary>
        public UnlockDoor() : base(Resources.Unlock, null, new Common.Actions.UnLockDoor(), false)
        {
        }

        /// <summary>
        /// RESTRICT - Overriding implementation specific to handling when the unlock device command can be performed.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                // Anything the base executor already hides stays hidden, before any door is looked
                // up.
                if (!base.ShowOnContextMenu)
                {
                    return false;
                }

                // Declare the flag at the top
                bool hasCC8xDoor = false;
                // Both flags persist across the loop so that a mixed multiple selection can be
                // detected at whichever key completes the mix.
                bool hasOtherDoor = false;

                if (ClientComponent.DataObjectKeys != null && base.ShowOnContextMenu)
                {
                    foreach (ObjectKey objectKey in this.ClientComponent.DataObjectKeys)
                    {
                        // Only Door subclasses are resolved and checked; other keys fall through
                        // to the group test.
                        if (objectKey.ClassType.IsSubclassOf(typeof(Door)))
                        {
                            LanneDex.NextGen.Common.SecurityObjectDefinitions.IDoor door = null;

                            // The cached door is taken only when Tag pairs an IDoor with this
                            // exact key; otherwise the door is fetched from the server.
                            if (this.ClientComponent.Tag != null && (this.ClientComponent.Tag)[0] is LanneDex.NextGen.Common.SecurityObjectDefinitions.IDoor
                                && this.ClientComponent.Tag.Length > 1 && objectKey.Equals((this.ClientComponent.Tag as object[])[1]))
                            {
                                door = (this.ClientComponent.Tag)[0] as LanneDex.NextGen.Common.SecurityObjectDefinitions.IDoor;
                            }
                            else
                            {
                                door = ClientServerConnection.Instance.FindObject(objectKey, false) as LanneDex.NextGen.Common.SecurityObjectDefinitions.IDoor;
                            }

                            // Missing doors, template doors and doors on disabled controllers each
                            // hide the unlock item for the entire selection.
                            if (door == null || door.Template == true || CommonObjectUtilities.IsControllerEnabled(door.ControllerObjectKey) == false)
                            {
                                return false;
                            }

                            // The pair stored here lets a later evaluation for the same key reuse
                            // the door; with several keys only the last one remains.
                            ClientComponent.Tag = new object[] { door, objectKey };

                            // Exactly one selected CC8x door shows the item immediately; a lone
                            // door of any other kind continues and reaches the final true.
                            if (this.ClientComponent.DataObjectKeys.Count == 1 && objectKey.ClassType.IsSubclassOf(typeof(CC8xDoor)))
                            {
                                ObjectKey key = this.ClientComponent.DataObjectKeys[0] as ObjectKey;
                                if (key != null)
                                {
                                    return true;
                                }
                            }
                            else if (this.ClientComponent.DataObjectKeys.Count > 1)
                            {
                                // For example, two selected CC8x doors keep only hasCC8xDoor set
                                // and pass, while a CC8x door plus any other door returns false.
                                if (objectKey.ClassType.IsSubclassOf(typeof(CC8xDoor)))
                                {
                                    hasCC8xDoor = true;
                                }
                                else
                                {
                                    hasOtherDoor = true;
                                }

                                // one was cc8x and the other one wasn't
                                if (hasOtherDoor && hasCC8xDoor)
                                {
                                    return false;
                                }
                            }
                        }

                        // The first group key decides the outcome through CheckDoorGroup, ending
                        // the scan of the remaining keys.
                        if (objectKey.ClassType == typeof(Group))
                        {
                            return DoorClientComponent.HelperClass.CheckDoorGroup(objectKey);
                        }
                    }

                    // All examined doors passed, or nothing was selected.
                    return true;
                }

                // Without a key list the unlock item is never shown.
                return false;
            }
        }
    }
}
