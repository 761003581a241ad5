/*
 * Registers a client component for ImportXsltConverter objects that opens them with the edit
 * executor by default. It removes several of the inherited executors, which narrows the actions
 * offered. Each time the edit UI is requested, it supplies a new edit control.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
    [ClientComponent(typeof(ImportXsltConverter), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Import")]
    [PrivilegeClientComponent(false)]
    public sealed class ImportXsltConverterClientComponent : PlatformClientComponent
    {
        public ImportXsltConverterClientComponent()
        {
        }

        public override void RegisterExecutors()
        {
            // The base registration runs first so that the removals below act on the executors it
            // has just added.
            base.RegisterExecutors();
            // Executors are removed by their full type-name key, and the edit executor named as
            // the default verb is kept.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            this.UnregisterAdvancedExecutors();
        }

        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // The getter builds a new control on every access, so no control state carries over
            // between edits.
            get { return new ImportXsltConverterEditControl(); }
        }
    }
}
