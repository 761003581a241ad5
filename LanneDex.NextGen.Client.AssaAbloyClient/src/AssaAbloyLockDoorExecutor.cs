/*
 * Lock-door executor that wraps a LockDoor action. It is shown on a context menu only when the
 * base allows it and every selected door passes DoorExecutorHelper's checks.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Client.AssaAbloyClient 
{
    public class AssaAbloyLockDoorExecutor : ManualActionExecutor
    {
        public AssaAbloyLockDoorExecutor() : base(Properties.Resources.Lock, null, new LockDoor(), true) {}
        public override bool ShowOnContextMenu
        {
            get
            {
                if (!base.ShowOnContextMenu) return false;
                // Passing this makes the helper also require an enabled reader and an enabled door
                // service router.
                return DoorExecutorHelper.ShowDoorExecutorOnContextMenu(ClientComponent, this);
            }
        }
    }
}
