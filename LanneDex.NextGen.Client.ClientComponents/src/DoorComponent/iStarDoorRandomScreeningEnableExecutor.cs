/*
 * Offers random screening enable for iStar doors, but only where each selected door has a
 * RandomScreening record that is currently disabled. ShowOnContextMenu starts from the base
 * answer. For each iStarDoor key it fetches the door, resolves the controller class name from the
 * key's Tag or from the door, and queries RandomScreening by ParentID equal to the door's
 * ObjectID. A failing door hides the action, and a Group key hands the decision to
 * DoorClientComponent.HelperClass.CheckDoorGroup.
 */
using System;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// CRM IRQ00015465 - class provides Random Screening Enable on iStar Door objects
    /// </summary>
    public class iStarDoorRandomScreeningEnableExecutor : ManualActionExecutor
    {
        /// <summary>
        /// Passes the enable label, an EnableRandomScreeningOnDoor action, DateTime.Now twice (both
        /// read when the executor is constructed) and a false last argument.
        /// </summary>
        public iStarDoorRandomScreeningEnableExecutor()
            : base(Resources.RandomScreeningEnable, new EnableRandomScreeningOnDoor(), DateTime.Now, DateTime.Now, false)
        {
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                bool show = base.ShowOnContextMenu;

                if (ClientComponent.DataObjectKeys != null && show)
                {
                    foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                    {
                        if (key.ClassType == typeof(iStarDoor))
                        {
                            string controllerType = string.Empty;

                            // The door is fetched on every call with no caching, so each menu
                            // check costs one lookup per door key plus one RandomScreening query
                            // below.
                            IiStarDoor door = ClientServerConnection.Instance.FindObject(key) as IiStarDoor;

                            // The controller class name stored on the key is preferred, and a
                            // stored value that is not a string counts as empty.
                            if (key.Tag != null && key.Tag.Count > 0 && key.Tag.ContainsKey("ControllerClassType"))
                            {
                                controllerType = key.Tag["ControllerClassType"] as string;
                                if (controllerType == null)
                                {
                                    controllerType = string.Empty;
                                }
                            }

                            // With no stored name, the door's controller class name is used and
                            // written back to the key's Tag.
                            if (controllerType.Length == 0 && door != null)
                            {
                                key.Tag["ControllerClassType"] = door.ControllerClassType.FullName;
                                controllerType = door.ControllerClassType.FullName;
                            }

                            // Only doors on an iStarController qualify, and a different or
                            // still-empty name hides the action.
                            if (controllerType.Equals(typeof(iStarController).FullName))
                            {
                                if (door != null)
                                {
                                    // The door's ObjectID is the single parameter for ParentID,
                                    // and a result that is not a RandomScreening becomes null.
                                    RandomScreening randomScreening = ClientServerConnection.Instance.FindObject(typeof(RandomScreening), "ParentID = ?", door.ObjectID) as RandomScreening;

                                    // The action is hidden for templates, for doors with no
                                    // RandomScreening record and for records already enabled.
                                    // Example: a non-template door whose record has Enabled false
                                    // sets show to true and moves on to the next key.
                                    if (door.Template || randomScreening == null || randomScreening.Enabled == true)
                                    {
                                        show = false;
                                        break;
                                    }
                                    else
                                    {
                                        show = true;
                                    }
                                }
                                else
                                {
                                    show = false;
                                    break;
                                }
                            }
                            else
                            {
                                show = false;
                                break;
                            }
                        }
                        else if (key.ClassType == typeof(Group))
                        {
                            // The group check's result is returned at once, so later keys are not
                            // examined and earlier passing doors do not count. An earlier failing
                            // door would already have broken out of the loop.
                            return DoorClientComponent.HelperClass.CheckDoorGroup(key);
                        }
                    }
                }

                // Returns true only when the base allowed it and no door key failed; with no keys,
                // the base answer stands.
                return show;
            }
        }
    }
}
