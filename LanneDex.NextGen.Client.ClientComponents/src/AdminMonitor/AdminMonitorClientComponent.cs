/*
 * Opens an AdminMonitorViewForm for the component's DataObjectKeys as a separate window each time
 * ClientComponentViewUI is read, and hands back no embeddable control.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.AdminMonitor
{
    [ClientComponent(typeof(LanneDex.CrossFire.Common.Objects.AdminMonitor), DefaultVerb = "", ImageResourceName = "manual256", IconResourceName = "ManualAction")]
    [PrivilegeClientComponent(false)]
    public class AdminMonitorClientComponent : ProductClientComponent
    {
        [ClientComponentViewUI]
        public Control ClientComponentViewUI
        {
            get
            {
                Form mainForm = null;
                // The first open form, if there is one, becomes the owner of the new window; with
                // no open forms, Show(null) opens it unowned.
                if (Application.OpenForms.Count > 0)
                {
                    mainForm = Application.OpenForms[0];
                }
                AdminMonitorViewForm form = new AdminMonitorViewForm(base.DataObjectKeys);

                form.Show(mainForm);

                return null;
            }
        }


    }
}
