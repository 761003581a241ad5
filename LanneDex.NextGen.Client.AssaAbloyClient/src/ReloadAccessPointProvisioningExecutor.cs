/*
 * Adds a context-menu entry that reloads an access point's provisioning data, using a
 * ReloadAccessPointProvisioningDataAction and the current time for both date arguments. It shares
 * the ReloadAccessPoint icon with the configuration reload entry. It is visible only when the base
 * class allows it and ReaderExecutorHelper accepts all selected objects, meaning enabled,
 * confirmed readers whose router is online.
 */
using System.Drawing;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using System;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    public class ReloadAccessPointProvisioningExecutor : ManualActionExecutor
    {
        public static readonly string MenuID = typeof(ReloadAccessPointProvisioningExecutor).FullName;

        public ReloadAccessPointProvisioningExecutor()
            : base(Properties.Resources.ReloadAccessPointProvisioningDataDisplayName, new ReloadAccessPointProvisioningDataAction(), DateTime.Now, DateTime.Now, true)
        {
        }

        public override Icon DisplayIcon
        {
            get { return Properties.Resources.ReloadAccessPoint; }
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                if (!base.ShowOnContextMenu)
                    return false;

                return ReaderExecutorHelper.ShowReaderExecutorOnContextMenu(this.ClientComponent, this);
            }
        }
    }
}
