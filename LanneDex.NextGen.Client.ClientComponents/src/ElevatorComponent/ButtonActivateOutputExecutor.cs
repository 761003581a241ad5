/*
 * Decides whether the "Activate" output action appears on the context menu for the current
 * selection. The base ManualActionExecutor receives an ActivateOutput action at construction. The
 * ShowOnContextMenu getter starts from the base answer and walks each selected key, and the first
 * key that fails hides the item. A group key is judged by its members, which must all be unowned
 * outputs on enabled controllers. A tagged non-group key is judged by the controller class type
 * recorded in its tag, which the getter fills in and caches on the key when it is blank.
 */
using System;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using ClientResourceManager = LanneDex.CrossFire.Client.ClientResources.ResourceMgr;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.ElevatorComponent
{
    using ClientInterfaceLayer = LanneDex.CrossFire.Common.ClientInterfaceLayer;
    public class ButtonActivateOutputExecutor : ManualActionExecutor
    {
        /// <summary>
        /// The localized "Activate" caption and a new ActivateOutput action go to the base, with
        /// null and true as the other two arguments.
        /// </summary>
        public ButtonActivateOutputExecutor() 
            : base(ClientResourceManager.GetStringFromResourceId("Activate"), null, new LanneDex.NextGen.Common.Actions.ActivateOutput(), true)
        {

        }

        public override bool ShowOnContextMenu
        {
            get
            {
                bool show = base.ShowOnContextMenu;
                // Keys are examined only when the base would already show the item; with no keys,
                // or a base refusal, the base answer is returned unchanged.
                if ((base.ClientComponent.DataObjectKeys != null) && (show == true))
                {
                    foreach (ObjectKey key in base.ClientComponent.DataObjectKeys)
                    {
                        // A Group key whose first key value is 1665 hides the item before any
                        // lookup of the group is made.
                        if (key.ClassType == typeof(Group) && (int)key.Values[0] == 1665)
                        {
                            show = false;
                            break;
                        }
                        else if (key.ClassType == typeof(Group))
                        {
                            // A group that cannot be found leaves show as it was, and the loop
                            // moves on to the next key.
                            Group group = ClientServerConnection.Instance.FindObject(key, true) as Group;
                            if (group != null )
                            {
                                // A group whose members are buttons hides the item, whatever those
                                // members are.
                                if (group.GroupType == typeof(Button))
                                {
                                    show = false;
                                    break;
                                }
                                // Each member must resolve to an Output with OwnerID 0 on an
                                // enabled controller, and the first member that fails hides the
                                // item; an empty group leaves show as it was.
                                foreach (GroupMember groupMember in group.Container)
                                {
                                    IOutput output = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.Output), groupMember.TargetObjectID, false) as IOutput;
                                    if (output != null && output.OwnerID == 0)
                                    {
                                        if (!ClientUtilities.CommonObjectUtilities.IsControllerEnabled(output.ControllerObjectKey))
                                        {
                                            show = false;
                                            break;
                                        }
                                        show = true;
                                    }
                                    else
                                    {
                                        show = false;
                                        break;
                                    }
                                }
                                // The inner break only leaves the member loop, so this check
                                // carries the refusal out of the key loop.
                                if (!show)
                                {
                                    break;
                                }
                            }
                        }
                        else if ((key.Tag != null) && (key.Tag.Count != 0))
                        {
                            IButton button = null;
                            string controllerClassType = string.Empty;
                            if ((key.Tag != null) && (key.Tag.Count != 0) && key.Tag.ContainsKey("ControllerClassType"))
                            {
                                controllerClassType = key.Tag["ControllerClassType"] as string;
                                if (controllerClassType == null)
                                {
                                    controllerClassType = string.Empty;
                                }
                                // A blank or non-string tag entry triggers a lookup of the button.
                                // Its parent's controller class type is then written back into the
                                // key's tag, so later calls can read it without a lookup.
                                if (controllerClassType.Length == 0)
                                {
                                    button = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key, false) as IButton;
                                    if (button != null && button.Parent != null)
                                    {
                                        key.Tag["ControllerClassType"] = button.Parent.ControllerClassType.FullName;
                                        controllerClassType = button.Parent.ControllerClassType.FullName;
                                    }
                                }
                            }

                            // Only a controller class type equal to ISCController's full name
                            // keeps the item. A tag without the entry, or a button with no parent,
                            // leaves the type empty and hides it.
                            if ((controllerClassType != null) && controllerClassType.Equals(typeof(ISCController).FullName))
                            {
                                show = true;
                            }
                            else
                            {
                                show = false;
                                break;
                            }
                        }
                    }
                    return show;
                }
                return show;
            }
        }
    }
}
