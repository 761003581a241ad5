/*
 * Decides whether the manual Disarm action is offered for the current selection. The constructor
 * passes the base a localized "Disarm" label, a new DisarmInput action and false as the final
 * flag, where ArmInput passes true. ShowOnContextMenu starts from the base answer and then walks
 * the selected keys. Passing input keys continue the loop, and the first failing key hides the
 * entry. A group key decides the result alone through a fixed ID test or the InputClientComponent
 * group helper.
 */
using System;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using SecObjects = LanneDex.NextGen.Common.SecurityObjectDefinitions;
using SecObjectsTypes = LanneDex.NextGen.Common.SecurityObjects;


namespace LanneDex.NextGen.Client.ClientComponents.InputComponent
{
    //---------------------------------------------------------------------
    /// <summary>
    /// Executor for registering in the InputClientComponent for the 
    /// manual disarming of inputs
    /// </summary>
    //---------------------------------------------------------------------
    public class DisArmInput : LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor
        {
        public DisArmInput()
			: base(ResourceMgr.GetStringFromResourceId("Disarm"), null, new NextGen.Common.Actions.DisarmInput(), false)
        {
        }
        //---------------------------------------------------------------------
        /// <summary>
        /// Whether or not to show on context menu
        /// </summary>
        //---------------------------------------------------------------------
        public override bool ShowOnContextMenu
        {
            get
            {
                bool showOnContextMenu = base.ShowOnContextMenu;

                // A null key list or a base value of false returns the base value unchanged. An
                // empty list does the same, since no key is visited.
                if (this.ClientComponent.DataObjectKeys != null && showOnContextMenu)
                {
                    foreach (ObjectKey objectKey in this.ClientComponent.DataObjectKeys)
                    {
                        // Either group branch breaks, so only the first group key counts and later
                        // keys are never checked.
                        if (objectKey.ClassType == typeof(Group))
                        {
                            //Getter added to group object to allow this filtering to happen. 
                            //Not forcing InputAllRootGroup on all customers  Instead of getter using the below filtering if InputgroupId is changed down the road.
                            if ((Int32)objectKey.Values[0] == 1664) // Inputs system group
                            {
                                // The Int32 cast requires the first key value to be a boxed int. A
                                // group with ID 1664 hides Disarm immediately.
                                showOnContextMenu = false;
                                break;
                            }
                            else
                            {
                                //we have a group object, so use helper
                                showOnContextMenu = InputClientComponent.HelperClass.CheckInputGroup(objectKey);
                                // CheckInputGroup's answer decides the result for the entire
                                // selection.
                                break;
                            }
                        }
                        else if (objectKey.Template == true)
                        {
                            // A template key hides the entry; this test runs only for keys that
                            // are not groups.
                            showOnContextMenu = false;
                            break;
                        }
						else if (objectKey.ClassType == typeof(SecObjectsTypes.iStarInput))
						{
                            // If the key does not resolve to an iStarInput, input is null and the
                            // code drops through to hiding the entry.
                            SecObjectsTypes.iStarInput input = ClientServerConnection.Instance.FindObject(objectKey, false) as SecObjectsTypes.iStarInput;
                            if (input != null)
                            {
                                // Disarm stays available only for an input with OwnerID 0, an
                                // enabled controller, a slot index of zero or more and a type
                                // outside the six listed. For example, an input of type LockStatus
                                // hides the entry even when the other conditions hold.
                                if ((input.OwnerID == 0) && // "Main" input - not MultiModule
                                    (ClientUtilities.CommonObjectUtilities.IsControllerEnabled(input.ControllerObjectKey)) && // controller is enabled - in use
                                    (input.SlotIndex >= 0))
                                {
                                    if (!((input.InputType == SecObjects.InputTypes.EntryRequest) ||
                                          (input.InputType == SecObjects.InputTypes.DoorStatus) ||
                                          (input.InputType == SecObjects.InputTypes.ForcedorHeldDoor) ||
                                          (input.InputType == SecObjects.InputTypes.HeldDoor) ||
                                          (input.InputType == SecObjects.InputTypes.ForcedDoor) ||
                                          (input.InputType == SecObjects.InputTypes.LockStatus)))
                                    {
                                        // This key passed; go on to the next key.
                                        continue;
                                    }

                                }

                            }
                            // Covers a missing object, a failed condition and a listed input type
                            // alike.
                            showOnContextMenu = false;
                            break;
                        }
                        else if (objectKey.ClassType == typeof(SecObjectsTypes.ApcInput))
                        {
                            SecObjectsTypes.ApcInput input = ClientServerConnection.Instance.FindObject(objectKey, false) as SecObjectsTypes.ApcInput;
                            // Unlike ArmInput, a null APC lookup hides Disarm, and OwnerID 0 is
                            // required as well as an enabled controller and a slot index of zero
                            // or more.
                            if (input != null)
                            {
                                if ((input.OwnerID == 0) && // "Main" input - not MultiModule
                                    (ClientUtilities.CommonObjectUtilities.IsControllerEnabled(input.ControllerObjectKey)) && // controller is enabled - in use
                                    (input.SlotIndex >= 0))
                                {
                                    // The APC input passed; the result is unchanged.
                                    continue;
                                }
                            }
                            showOnContextMenu = false;
                            break;
                        }
                        else
                        {
                            // Any other object class hides Disarm.
                            showOnContextMenu = false;
                            break;
                        }
                    }
                }
                // True only when the base allowed the entry and every examined key passed, or the
                // group helper returned true.
                return showOnContextMenu;
            }
        }
    }
}
