/*
 * Adds a context-menu entry that reloads an access point's configuration data. It is built on
 * ManualActionExecutor with a ReloadAccessPointConfigurationDataAction, and the current time is
 * passed for both date arguments. It shows only if the base class allows it and
 * ReaderExecutorHelper accepts all selected objects. For this type that means enabled, already
 * confirmed readers behind an online router.
 */
using System.Drawing;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using System;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.AssaAbloyObjects;
namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    public class ReloadAccessPointConfigurationDataExecutor : ManualActionExecutor
    {
        public static readonly string MenuID = typeof(ReloadAccessPointConfigurationDataExecutor).FullName;

        public ReloadAccessPointConfigurationDataExecutor()
            : base(Properties.Resources.ReloadAccessPointConfigurationDataDisplayName, new ReloadAccessPointConfigurationDataAction(), DateTime.Now, DateTime.Now, true)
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
