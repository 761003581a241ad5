/*
 * Groups the lock, unlock and momentary unlock door executors under one cause-list entry tied to
 * "ModeStatus". It shows on a context menu only when the base allows it and the selection passes
 * the door checks in DoorExecutorHelper.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.AssaAbloyClient 
{
    public class AssaAbloyDoorLockCauseListExecutor : AssaAbloyCauseListExecutor
    {
        public AssaAbloyDoorLockCauseListExecutor() : base(Properties.Resources.LockDoorCauses, null, true, "ModeStatus",
            new ManualActionExecutor[]
            {
                new AssaAbloyLockDoorExecutor(), new AssaAbloyUnlockDoorExecutor(),
                new AssaAbloyMomentaryUnLockDoorExecutor()
            }, new string[] { "ModeStatus" })
        { }
        public override bool ShowOnContextMenu
        {
            get
            {
                if (!base.ShowOnContextMenu) return false;
                // No executor is passed, so the helper checks only the doors and their readers.
                // Reader enablement and router state are not checked for this entry.
                return DoorExecutorHelper.ShowDoorExecutorOnContextMenu(ClientComponent);
            }
        }
    }
}
