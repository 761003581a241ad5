/*
 * Registers the client component for AssaAbloyScheduler objects, with the edit executor as the
 * default verb and a scheduler icon. It supplies an edit control for the object. From the base
 * executor set it removes the popup, current-tab and plain view executors, so the scheduler can be
 * edited but not opened in those views.
 */
using System.Collections.Generic;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;

using LanneDex.NextGen.Common.AssaAbloyObjects;

using LanneDex.CrossFire.Client.Actions;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.Shared;



namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    [ClientComponent(typeof(AssaAbloyScheduler), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "AssaAbloyScheduler")]
    public sealed class AssaAbloySchedulerClientComponent : PlatformClientComponent
    {
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // Each read of the property builds a new edit control; nothing is cached.
            get { return new AssaAbloySchedulerEditControl(); }
        }


        public override void RegisterExecutors()
        {
            // The base call has to fill Executors first, because removing entries before it would
            // find nothing to remove.
            base.RegisterExecutors();

            // Remove certain default executors.
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");

        }



    }
}
