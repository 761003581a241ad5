/*
 * Client component for CommPort objects that only allows editing. After the base class registers
 * its executors, RegisterExecutors removes the popup view, view, view-current-tab, new,
 * new-from-template and add-to-group verbs. CanDoNew refuses creation, and the edit UI property
 * hands out a CommPortEditControl.
 */
namespace LanneDex.NextGen.Client.ClientComponents.CommPortComponent
{
    using System.Diagnostics;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponents;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// Binds this component to CommPort objects, with the edit executor as the default verb and
    /// Commport as the icon resource.
    /// </summary>
    [ClientComponent(typeof(CommPort), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Commport", CategoryLevel = "Hardware|apCAndiStar|ISCCategory")]
    public sealed class CommPortClientComponent : ProductClientComponent
    {
        private static TraceSwitch _traceSwitch = new TraceSwitch("CommPortComponent", "CommPortComponent Trace Switch");

        public CommPortClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In CommPortClientComponent constructor");
        }

        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In CommPortClientComponent RegisterExecutors");
            // Base registration must run first so that the removals below find the entries it has
            // just added.
            base.RegisterExecutors();

            // Remove unnecessary executors
            base.Executors.Remove(PopupViewExecutor.MenuID);
            base.Executors.Remove(ViewCurrentTabExecutor.MenuID);
            base.Executors.Remove(ViewExecutor.MenuID);
            base.Executors.Remove(NewExecutor.MenuID);
            base.Executors.Remove(NewFromTemplateExecutor.MenuID);

            base.Executors.Remove(AddToGroupExecutor.MenuID);
        }

        /// <summary>
        /// Gets a value indicating whether can do new.
        /// </summary>
        /// <returns>A true or false value.</returns>
        public override bool CanDoNew()
        {
            // Creation is refused for every operator, which matches the removal of the New and
            // NewFromTemplate executors above.
            return false;
        }

        /// <summary>
        /// Gets the client component edit control.
        /// </summary>
        /// <value>The client component edit control.</value>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // A new CommPortEditControl is built on every read of this property, so callers
                // own each returned control.
                return new CommPortEditControl();
            }
        }
    }
}
