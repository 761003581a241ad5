/*
 * Supplies the client-side component for ISCReader security objects: it inherits reader behaviour
 * from ReaderClientComponent, then narrows it so that these readers can be edited but not created,
 * templated or grouped, and hands out an ISCReader-specific edit control.
 */
using System.Collections.Generic;
using System.Diagnostics;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    [ClientComponentAttribute(typeof(LanneDex.NextGen.Common.SecurityObjects.ISCReader), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "ISCReader", ImageResourceName = "readerDefaultforMaps", CategoryLevel = "Hardware|apCAndiStar|ISCCategory")]
    public class ISCReaderClientComponent : ReaderClientComponent
    {
        /// <summary>
        /// Static, so one switch governs the trace output of every instance.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ISCReaderComponent", "ISCReaderComponent Trace Switch");

        public ISCReaderClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ISCReaderClientComponent constructor");
        }

        public override void RegisterExecutors()
        {
            // The base registration must run first so the removals below have entries to take out.
            base.RegisterExecutors();
            // Keys are executor full type names, given here via typeof and below as literal
            // strings.
            Executors.Remove(typeof(LanneDex.NextGen.Client.ClientComponents.ReaderComponent.EnablePinCauseListExecutor).FullName);
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
        }

        /// <summary>
        /// Always refuses creation, matching the removal of the New executors.
        /// </summary>
        public override bool CanDoNew()
        {
            return false;
        }

        #region ClientComponent
        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                return new ISCReaderEditControl();
            }
        }
        #endregion
    }

}
