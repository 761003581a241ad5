/*
 * Unlock-door executor that wraps an UnLockDoor action. It is offered on a context menu only when
 * the base allows it and the selection passes DoorExecutorHelper's checks.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    public class AssaAbloyUnlockDoorExecutor : ManualActionExecutor
    {
        public AssaAbloyUnlockDoorExecutor() : base(Properties.Resources.Unlock, null, new UnLockDoor(), false) {}
        public override bool ShowOnContextMenu
        {
            get
            {
                if (!base.ShowOnContextMenu) return false;
                // Same checks as the lock executor: the reader and the door service router must be
                // enabled, but online state is not required.
                return DoorExecutorHelper.ShowDoorExecutorOnContextMenu(ClientComponent, this);
            }
        }
    }
}
