/*
 * Binds the Documents object type to the client component framework, placing it under the
 * Configuration category with the edit executor as its default verb. The constructor and
 * RegisterExecutors write verbose trace messages through one static TraceSwitch. RegisterExecutors
 * starts from the inherited executor set, then removes some menu entries and adds others. The edit
 * and view properties each build a new control on every read.
 */
using System.Diagnostics;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.DocumentComponent
{
    /// <summary>
    /// Document component
    /// </summary>
    [LanneDex.CrossFire.Client.Core.ClientComponent(typeof(LanneDex.CrossFire.Common.Objects.Documents),
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "documents",
        ImageResourceName = "Document256",
        CategoryLevel = "Configuration")]
    public sealed class DocumentClientComponent : PlatformClientComponent
    {
        public DocumentClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, new object[] {"In DocumentClientComponent constructor"});
        }

        /// <summary>
        /// Overrides the register executors
        /// </summary>
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, new object[] { "In DocumentClientComponent RegisterExecutors" });

            // Runs first so that the removals and additions below work on the executors the base
            // class has already registered, all keyed by their full type-name strings.
            base.RegisterExecutors();

			//remove add to group menu
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
			//remove Property Set menu
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
            //add Change Partition menu
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());
			//remove new from template menu
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");

            // These two entries are keyed by each executor's MenuID constant rather than by a
            // literal type-name string.
            Executors.Remove(FindInJournalLogExecutor.MenuID);
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
        }
        public override bool LoadComponent()
        {
            // Reports success without loading anything.
            return true;
        }

        [LanneDex.CrossFire.Client.Core.ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                return new LanneDex.CrossFire.Client.ClientComponents.DocumentComponent.DocumentEditControl();
            }
        }

        [LanneDex.CrossFire.Client.Core.ClientComponentViewUI]
        public Control ClientComponentViewUI
        {
            get
            {
                return new DocumentViewControl();
            }
        }

        /// <summary>
        /// Static, so it is set up before the constructor's trace call runs, and all instances
        /// share it. Its level comes from the configuration switch named DocumentsComponent.
        /// </summary>
        static TraceSwitch _traceSwitch = new TraceSwitch("DocumentsComponent", "DocumentComponent Trace Switch");
    }
}
