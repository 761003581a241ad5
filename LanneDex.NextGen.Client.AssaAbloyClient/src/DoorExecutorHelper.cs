/*
 * Decides whether a door executor appears on a context menu for the current selection. Keys are
 * resolved through ClientServerConnection: door keys are checked directly, and group keys expand
 * to their members. Each door is then checked through its reader and its DoorServiceRouter
 * controller. A null executor asks only whether the doors qualify, while a given executor adds
 * enablement checks. The momentary unlock executor also adds online checks and is refused for
 * multi-selections and groups.
 */
using System;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Client.AssaAbloyClient 
{
    public static class DoorExecutorHelper
    {
        public static bool ShowDoorExecutorOnContextMenu(IClientComponent clientComponent, ManualActionExecutor executor = null)
        {
            // An empty or missing selection shows nothing.
            if (clientComponent.DataObjectKeys == null || clientComponent.DataObjectKeys.Count <= 0) return false;

            if (clientComponent.DataObjectKeys.Count > 1)
            {
                // Disable the momentary unlock executor for multi-selections.
                if (executor?.ToString() == typeof(AssaAbloyMomentaryUnLockDoorExecutor).FullName)
                    return false;
            }

            // All door keys must pass. The first key that is not a door ends the loop, and the
            // result is then the group check, or false for any other type.
            foreach (ObjectKey objectKey in clientComponent.DataObjectKeys)
            {
                if (objectKey.ClassType == typeof(AssaAbloyDoor))
                {
                    if (!ShowDoorExecutorOnContextMenu(ClientServerConnection.Instance.FindObject(objectKey,
                            false) as AssaAbloyDoor, executor))
                        return false;

                }
                else
                {
                    return objectKey.ClassType == typeof(Group) && ShowDoorGroupExecutorOnContextMenu(objectKey, executor);
                }
            }
            return true;
        }
        

        public static bool ShowDoorGroupExecutorOnContextMenu(ObjectKey dataObjectKey, ManualActionExecutor executor = null)
        {

            if (!(ClientServerConnection.Instance.FindObject(dataObjectKey, true) is IGroup group)) return false;
            // Disable the momentary unlock executor for groups.
            if (executor?.ToString() == typeof(AssaAbloyMomentaryUnLockDoorExecutor).FullName)
                return false;

            // Every member must be a GroupMember whose target resolves to a door that passes, so
            // an empty group yields true.
            foreach (var dataObject in group.Container)
            {
                if (!(dataObject is GroupMember groupmember)) return false;

                if (!ShowDoorExecutorOnContextMenu(ClientServerConnection.Instance.FindObject(typeof(AssaAbloyDoor), groupmember.TargetObjectID, false) as AssaAbloyDoor, executor)) 
                    return false;
            }

            return true;
        }

        private static bool ShowDoorExecutorOnContextMenu(AssaAbloyDoor door,
            ManualActionExecutor executor = null)
        {
            // Template doors, doors without a positive reader ID and doors not controlled by a
            // DoorServiceRouter are excluded.
            if (door is null || door.Template || door.ReaderID <= 0 ||
                door.ControllerClassType != typeof(DoorServiceRouter)) return false;

            var assaReader =
                ClientServerConnection.Instance.FindObject(typeof(AssaAbloyReader),
                    door.ReaderID, false) as AssaAbloyReader;

            // Every caller needs a found reader that is Confirmed with IsBatteries false, and with
            // no executor that is enough.
            if (assaReader is not { Confirmed: true, IsBatteries: false }) return false;
            if (executor == null) return true;
            if (!assaReader.Enabled) return false;
            if (!(ClientServerConnection.Instance.FindObject(door.ControllerObjectKey, false) is
                DoorServiceRouter doorServiceRouter)) return false;
            if (executor.ToString() == typeof(AssaAbloyMomentaryUnLockDoorExecutor).FullName)
            {
                if (!assaReader.Online || doorServiceRouter.Status != DoorServiceRouterStatus.Online) return false;
            }
            // Once any online check has passed, the router's Enabled flag is the final answer.
            return doorServiceRouter.Enabled;
        }
    }
}
