/*
 * Provides the Pulse manual action for elevator items, passing a PulseOutput to the
 * ManualActionExecutor base, and filters when its context menu entry appears. The filter runs only
 * when the base already allows the entry and keys are selected. It then requires every selected
 * key to pass. Group keys are checked member by member against their outputs' owner and controller
 * state. Other keys must resolve to an ISCController, with the controller class cached in the
 * key's Tag after the first lookup through ClientServerConnection.
 */
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Diagnostics.CodeAnalysis;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Client.ClientComponents.ElevatorComponent
{
    public class ButtonPulseOutputExecutor : ManualActionExecutor
    {
        /// <summary>
        /// The label is the Pulse resource and the action a new PulseOutput; both timestamps come
        /// from DateTime.Now once, when this executor is constructed.
        /// </summary>
        public ButtonPulseOutputExecutor() 
                : base(Resources.Pulse, 
                new PulseOutput(), 
                DateTime.Now,
                DateTime.Now,
                true)
        {
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                // A false base result, or a null key list, is returned without any lookups.
                bool showMenu = base.ShowOnContextMenu;

                if (this.ClientComponent.DataObjectKeys != null && showMenu)
                {
                    foreach (ObjectKey v in this.ClientComponent.DataObjectKeys)
                    {
                        // A group key whose first value is 1665 hides the entry immediately.
                        if (v.ClassType == typeof(Group) && (int)v.Values[0] == 1665)
                        {
                            showMenu = false;
                            break;
                        }
                        else if (v.ClassType == typeof(Group))
                        {
                            // The group is fetched with the second argument true, unlike the
                            // member and button lookups below, which pass false.
                            IGroup group = ClientServerConnection.Instance.FindObject(v, true) as IGroup;

                            if (group != null)
                            {
                                // Groups of buttons are rejected before their members are looked
                                // at.
                                if (group != null && group.GroupType == typeof(Button))
                                {
                                    showMenu = false;
                                    break;
                                }

                                // Every member must be an Output with OwnerID 0 whose controller
                                // is enabled; a missing, owned or disabled-controller output hides
                                // the entry. A group with no members does not change showMenu.
                                foreach (GroupMember member in group.Container)
                                {
                                    IOutput output = ClientServerConnection.Instance.FindObject(typeof(Output), member.TargetObjectID, false) as IOutput;

                                    if (output != null && output.OwnerID == 0)
                                    {
                                        if (!CommonObjectUtilities.IsControllerEnabled(output.ControllerObjectKey))
                                        {
                                            showMenu = false;
                                            break;
                                        }
                                        showMenu = true;
                                    }
                                    else
                                    {
                                        showMenu = false;
                                        break;
                                    }
                                }
                                // A failed group ends the scan of the remaining keys.
                                if (!showMenu)
                                {
                                    break;
                                }
                            }
                        }    
                        else
                        {
                            IButton button = null;
                            string controllerClass = string.Empty;

                            // The cached ControllerClassType string is used when present; a null
                            // value is treated as empty.
                            if (v.Tag != null && v.Tag.Count > 0 && v.Tag.ContainsKey("ControllerClassType"))
                            {
                                controllerClass = v.Tag["ControllerClassType"] as string;
                                controllerClass = controllerClass == null ? string.Empty : controllerClass;

                                if (controllerClass.Length == 0)
                                {
                                    // On an empty cache the button is looked up, and its parent's
                                    // controller type name is stored in the Tag for later checks.
                                    button = DataUtilities.Downcast<IButton>(ClientServerConnection.Instance.FindObject(v, false));

                                    if (button != null && button.Parent != null)
                                    {
                                        v.Tag["ControllerClassType"] = button.Parent.ControllerClassType.FullName;
                                        controllerClass = button.Parent.ControllerClassType.FullName;
                                    }
                                }
                            }

                            // Keys whose controller class is not ISCController, including those
                            // never resolved, hide the entry and stop the scan.
                            if (controllerClass != null && controllerClass.Equals(typeof(ISCController).FullName))
                            {
                                showMenu = true;
                            }
                            else
                            {
                                showMenu = false;
                                break;
                            }
                        }
                    }
                }

                // The result is true only when all keys passed; a single failing key makes it
                // false.
                return showMenu;
            }
        }
    }
}
