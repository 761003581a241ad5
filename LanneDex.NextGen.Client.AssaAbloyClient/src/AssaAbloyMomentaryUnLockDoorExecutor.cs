/*
 * Momentary-unlock executor that wraps a MomentaryUnLockDoor action. Its context-menu entry has
 * more conditions than the lock and unlock executors.
 */
using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.AssaAbloyClient 
{
    public class AssaAbloyMomentaryUnLockDoorExecutor : ManualActionExecutor
    {
        public AssaAbloyMomentaryUnLockDoorExecutor()
            : base(Properties.Resources.MomentaryUnlock, new MomentaryUnLockDoor(), DateTime.Now, DateTime.Now, false) { }
        public override bool ShowOnContextMenu
        {
            get
            {
                if (!base.ShowOnContextMenu) return false;
                // The helper recognises this executor by comparing its ToString to this class's
                // full name. It then hides it for multi-selections and groups and requires the
                // reader and router online.
                return DoorExecutorHelper.ShowDoorExecutorOnContextMenu(ClientComponent, this);
            }
        }
    }
}
