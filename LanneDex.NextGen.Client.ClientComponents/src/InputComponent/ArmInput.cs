/*
 * Decides whether the manual Arm action is offered for the current selection. The constructor
 * gives the base executor a resource-localized label and a new Arm action. ShowOnContextMenu
 * starts from the base decision and then walks the selected object keys. Input keys that pass are
 * skipped with continue, and the first key that fails hides the entry. A group key settles the
 * answer on its own, through a fixed ID check or InputClientComponent.HelperClass.CheckInputGroup.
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
using SecObjectsTypes=LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.InputComponent
{
    //---------------------------------------------------------------------
    /// <summary>
    /// Executor for registering in the InputClientComponent for the 
    /// manual arming of inputs
    /// </summary>
    //---------------------------------------------------------------------
    public class ArmInput : LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor
        {
        //---------------------------------------------------------------------
        /// <summary>
        /// ArmInput
        /// </summary>
        //---------------------------------------------------------------------
        public ArmInput()
            : base(ResourceMgr.GetStringFromResourceId("Arm"), null, new NextGen.Common.Actions.ArmInput(), true)
        {
        }

        /// <summary>
        /// Determine if this should be visible only for selected items that don't have a master
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                bool showOnContextMenu = base.ShowOnContextMenu;

                // If there is no key list, or the base already hides the entry, the base value is
                // returned untouched. An empty list also leaves it unchanged, because the loop
                // body never runs.
                if (this.ClientComponent.DataObjectKeys != null && showOnContextMenu)
                {
                    foreach (ObjectKey objectKey in this.ClientComponent.DataObjectKeys)
                    {
                        // Both group branches break, so no key after the first group key is
                        // examined; any keys before it have already passed.
                        if (objectKey.ClassType == typeof(Group))
                        {
                            //Getter added to group object to allow this filtering to happen. 
                            //Not forcing InputAllRootGroup on all customers  Instead of getter using the below filtering if InputgroupId is changed down the road.
                            if ((Int32)objectKey.Values[0] == 1664) // Inputs system group
                            {
                                // The first key value is cast to Int32, so it must hold a boxed
                                // int or the cast throws. A group whose ID is 1664 hides Arm
                                // outright.
                                showOnContextMenu = false;
                                break;
                            }
                            else
                            {
                                //we have a group object, so use helper
                                showOnContextMenu = InputClientComponent.HelperClass.CheckInputGroup(objectKey);
                                // The helper's answer becomes final for the whole selection,
                                // whether it is true or false.
                                break;
                            }
                        }
                        else if (objectKey.Template == true)
                        {
                            // Templates are tested only after the group check, and any template
                            // key hides the entry.
                            showOnContextMenu = false;
                            break;
                        }
						else if (objectKey.ClassType == typeof(SecObjectsTypes.iStarInput))
						{
                            // A key that does not resolve to an iStarInput leaves input null,
                            // which falls through to hiding the entry.
                            SecObjectsTypes.iStarInput input = ClientServerConnection.Instance.FindObject(objectKey, false) as SecObjectsTypes.iStarInput;
                            if (input != null)
                            {
                                // An iStar input keeps Arm available only if its OwnerID is 0, its
                                // controller is enabled, its slot index is zero or more and its
                                // type is none of the six listed below. For example, an enabled
                                // main input in slot 0 whose type is EntryRequest still hides the
                                // entry.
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
                                        // The input passed, so the loop moves to the next key
                                        // without changing the result.
                                        continue;
                                    }
                                }
                            }
                            // Reached when the object is missing, one of the three conditions
                            // fails, or the input type is one of the listed ones.
                            showOnContextMenu = false;
                            break;
                        }
                        else if (objectKey.ClassType == typeof(SecObjectsTypes.ApcInput))
                        {
                            SecObjectsTypes.ApcInput input = ClientServerConnection.Instance.FindObject(objectKey, false) as SecObjectsTypes.ApcInput;
                            // For APC inputs, a null lookup counts as passing and OwnerID is not
                            // tested. A found input needs only an enabled controller and a slot
                            // index of zero or more.
                            if ((input == null) ||
                                ((ClientUtilities.CommonObjectUtilities.IsControllerEnabled(input.ControllerObjectKey)) && // controller is enabled - in use
                                 (input.SlotIndex >= 0)))
                            {
                                continue;
                            }
                            showOnContextMenu = false;
                            break;
                        }
                        else
                        {
                            // A selected object of any other class hides Arm.
                            showOnContextMenu = false;
                            break;
                        }
                    }
                }
                // True only if the base allowed the entry and every key examined passed, or if the
                // first group key's helper check returned true.
                return showOnContextMenu;
            }
        }
    }
}
