using System.Collections.Generic;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Objects;
using System.Activities.Presentation;
using System.Xaml;
using System.Activities;
using System.Activities.Statements;
using System.Activities.Validation;
using LanneDex.CrossFire.Common.Workflow;

namespace LanneDex.CrossFire.Client.ClientComponents.WorkflowDesignerComponent
{
    /// <summary>
    /// This class provides the handling of the WorkflowData object creation from the Clients for the 
    /// Workflow Designer component
    /// </summary>
    [ClientComponent(typeof(WorkflowData), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Workflow")]
    [PrivilegeClientComponent(false)]
    public sealed class WorkflowDesignerClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// This is the method that registars the executors for the WorkflowData object
        /// definition from the ClientObjectManager
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base registration runs first so the removals below act on the inherited
            // executors; reversing the order would leave the view executors in place.
            base.RegisterExecutors();
            // Keyed by the executor type's full name, the same form of key the removals and
            // DefaultVerb use.
            base.Executors.Add(typeof(LanneDex.CrossFire.Client.ClientComponents.WorkflowDesignerComponent.RunWorkflowExecutor).FullName, new RunWorkflowExecutor());
            // Workflow objects are edited, not viewed, so the inherited view commands are dropped
            // from this component.
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
        }

        /// <summary>
        /// Get the ClientComponentEditUI representation for the Workflow.
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // A new control is built on every read, so callers must keep the instance they get
                // rather than read the property again.
                return new WorkflowDesignerEditControl();
            }
        }
    }
}
