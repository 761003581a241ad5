/*
 * Registers the client component for core role objects with a read-only default verb, removes the
 * view and edit executors the base class registers, and exposes no edit control. Its toolbar menu
 * is emptied whenever any selected role is protected.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Client.Core;
using System.Windows.Forms;
using System.Security.Permissions;

namespace LanneDex.CrossFire.Client.ClientComponents.Role
{
    [ClientComponent(typeof(TORLEVO.Enterprise.Common.Services.CoreRole), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly", IconResourceName = "Role", CategoryLevel = "Configuration")]
    public sealed class RoleClientComponent : ClientComponentsFramework.PlatformClientComponent
    {
        public override void RegisterExecutors()
        {
            // The base call must run first, so that the executors removed below are already
            // registered.
            base.RegisterExecutors();
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor");
        }

        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // Returning null leaves the component without an edit control.
            get { return null; }
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        protected override void BuildMenu(System.Windows.Forms.ToolStrip menu)
        {
            base.BuildMenu(menu);
            // Each selected key is looked up in turn; one protected role is enough to empty the
            // menu, because later keys never add items back.
            foreach (Common.Core.ObjectKey key in this.DataObjectKeys)
            {
                // The cast yields null when the lookup finds no CoreRole, so such keys leave the
                // menu as the base built it.
                TORLEVO.Enterprise.Common.Services.ICoreRole role = Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key, false) as TORLEVO.Enterprise.Common.Services.CoreRole;
                if (role != null && role.Protected)
                {
                    menu.Items.Clear();
                }

                if (role != null && role.Protected)
                {
                    while (menu.Items.Count > 1)
                    {
                        menu.Items.RemoveAt(menu.Items.Count - 1);
                    }
                }
            }
        }
    }
}
