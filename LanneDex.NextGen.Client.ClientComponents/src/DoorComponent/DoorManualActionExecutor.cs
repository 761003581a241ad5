/*
 * Limits a door context-menu action to selections whose doors are on an iStarController, are not
 * templates, have an enabled controller, report IsSupportRTEFunctions and have no
 * iSTARAperioReader as their in-reader. ShowOnContextMenu starts from the base answer and walks
 * ClientComponent.DataObjectKeys. It keeps the most recently fetched door and its key in
 * ClientComponent.Tag, so repeated menu checks on the same selection can reuse it. The controller
 * class name is kept in each key's Tag dictionary under "ControllerClassType". Any Group key hides
 * the action outright, and the executors in this folder bind a label and a command to these rules.
 */
using System;
using System.Drawing;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// Base for the door alarm, tamper and RTE actions; it adds no state and overrides only
    /// ShowOnContextMenu.
    /// </summary>
    public class DoorManualActionExecutor: ManualActionExecutor
    {
        /// <summary>
        /// Passes every argument to ManualActionExecutor unchanged.
        /// </summary>
        public DoorManualActionExecutor(string displayName, Icon displayIcon, ICauseListAction action, bool separator): base(displayName, displayIcon, action, separator)
        {
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                // The base answer is a gate: when it is false, the loop is skipped and false is
                // returned.
                bool show = base.ShowOnContextMenu;

                if (ClientComponent.DataObjectKeys != null && show)
                {
                    // Every door key must pass, and a failing one sets show to false and breaks,
                    // so one unsuitable door hides the action for the whole selection. Keys of
                    // types other than iStarDoor and Group are passed over and leave show as it
                    // is.
                    foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                    {
                        if (key.ClassType == typeof(iStarDoor))
                        {
                            string controllerType = string.Empty;

                            IiStarDoor door = null;

                            // The door is reused from Tag[0] when it was stored there together
                            // with this same key in Tag[1]. Only an iStarDoor instance is accepted,
                            // so an IDoor of another kind is fetched again.
                            if (ClientComponent.Tag != null && ClientComponent.Tag.Length > 1 && ClientComponent.Tag[0] is iStarDoor && key.Equals(ClientComponent.Tag[1]))
                                door = ((object[])ClientComponent.Tag)[0] as iStarDoor;
                            else
                            { 
                                // The lookup is made with a second argument of false. A successful
                                // lookup replaces the Tag cache with this door and key, so only
                                // one door is held at a time.
                                door = ClientServerConnection.Instance.FindObject(key, false) as IiStarDoor;
                                if (door != null) ClientComponent.Tag = new object[] { door, key };
                            }

                            // A stored controller class name is preferred over the door's own, and
                            // a stored value that is not a string counts as empty.
                            if (key.Tag != null && key.Tag.Count > 0 && key.Tag.ContainsKey("ControllerClassType"))
                            {
                                controllerType = key.Tag["ControllerClassType"] as string;
                                if (controllerType == null)
                                {
                                    controllerType = string.Empty;
                                }
                            }

                            // With no stored name, the door's controller class name is used and
                            // written back to the key's Tag for later checks. A null door leaves
                            // the name empty, which then fails the iStarController test below.
                            if (controllerType.Length == 0 && door != null)
                            {
                                key.Tag["ControllerClassType"] = door.ControllerClassType.FullName;
                                controllerType = door.ControllerClassType.FullName;
                            }

                            if (controllerType.Equals(typeof(iStarController).FullName))
                            {
                                if (door != null)
                                {
                                    // Templates, and doors whose controller ClientUtilities
                                    // reports as disabled, hide the action.
                                    if (door.Template || !ClientUtilities.CommonObjectUtilities.IsControllerEnabled(door.ControllerObjectKey))
                                    {
                                        show = false;
                                        break;
                                    }

                                    if (!door.IsSupportRTEFunctions())
                                    {
                                        show = false;
                                        break;
                                    }

                                    // An InReaderID above zero marks a configured in-reader. If
                                    // its key names iSTARAperioReader, the getter returns false at
                                    // once, which has the same effect as breaking with show false.
                                    if ((door.InReaderID > 0) && (door.InReaderObjectKey.TypeFullName.Equals(typeof(iSTARAperioReader).FullName)))
                                    {
                                        return false;
                                    }

                                    // This door passed, and show stays true unless a later key
                                    // fails. Example: keys [door A passing, door B on another
                                    // controller] give true after A, then false and a break at B.
                                    show = true;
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
                            // Any Group in the selection hides the action, even after doors that
                            // passed.
                            return false;
                        }
                    }
                }

                return show;
            }
        }
    }
}
