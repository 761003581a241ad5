/*
 * Client component for ISC board objects that offers only a narrow set of actions. It takes the
 * executors the product base class registers, then removes the view, new, new-from-template and
 * add-to-group verbs. It also reports that it cannot create new boards. Editing is the default
 * verb, and the edit control is the only UI it supplies. Verbose tracing in the constructor and in
 * registration goes through one static switch shared by all instances.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.ClientComponents.ISCBoardComponent
{
    [ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.ISCBoard), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "ISCBoard",
        CategoryLevel = "Hardware|apCAndiStar|ISCCategory")]
    public sealed class IscBoardClientComponent : LanneDex.NextGen.Client.ClientComponents.ProductClientComponent
    {
        /// <summary>
        /// A single static switch shared by every instance, so one configuration setting controls
        /// all trace output from this component.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ISCBoardComponent", "ISCBoardComponent Trace Switch");
        public IscBoardClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In IscBoardClientComponent constructor");
        }

        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In IscBoardClientComponent RegisterExecutors");

            // The base registration must run before the removals below so that they act on the
            // executors the base has just added.
            base.RegisterExecutors();

            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            // Removing both new-object executors goes together with CanDoNew returning false, so
            // the client offers no way to create a board here.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
        }

        public override bool CanDoNew()
        {
            return false;
        }

        [ClientComponentEditUI()]
        public Control ClientComponentEditUI
        {
            get
            {
                // Each read returns a fresh edit control, so callers never share a control
                // instance.
                return new ISCBoardEditControl();
            }
        }
    }
}
