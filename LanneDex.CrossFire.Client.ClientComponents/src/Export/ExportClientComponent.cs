/*
 * Registers the actions offered for Export objects: on top of the inherited executors it adds a
 * run-export action and a partition-change action, drops the view, popup-view, current-tab view
 * and add-to-group actions, and supplies a fresh edit control as the custom edit UI.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Permissions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Shared;


using CFObjects = LanneDex.CrossFire.Common.Objects;
namespace LanneDex.CrossFire.Client.ClientComponents.Export
{
    /// <summary>
    /// Used to add actions specific to the Export object.
    /// </summary>
    [ClientComponentAttribute(typeof(CFObjects.Export), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Export", ImageResourceName = "SystemActivity256", CategoryLevel = "Configuration")]
    public sealed class ExportClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// Trace switch whose level is looked up by the name ExportComponent in the application's
        /// diagnostics configuration.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ExportComponent", "ExportComponent Trace Switch");

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public ExportClientComponent() : base()
        {

        }
        #endregion

        #region Overrides
        /// <summary>
        /// Implementation of ClientComponent.RegisterExecutors
        /// </summary>
        public override void RegisterExecutors()
        {
            // Must run first, because the removals below only affect entries the base class has
            // already put in Executors.
            base.RegisterExecutors();

            RunExportExecutor runExecutor = new RunExportExecutor();
            // Executors are keyed by the type's full name, the same string form used for
            // DefaultVerb in the class attribute.
            Executors.Add(typeof(RunExportExecutor).ToString(), runExecutor);
            Executors.Remove(typeof(ViewExecutor).ToString());
            Executors.Remove(typeof(PopupViewExecutor).ToString());
            Executors.Remove(typeof(ViewCurrentTabExecutor).ToString());
            Executors.Remove(typeof(AddToGroupExecutor).ToString());
            Executors.Add(typeof(ChangePartitionExecutor).ToString(), new ChangePartitionExecutor());
        }
        #endregion

        #region CLient Component Extension points
        /// <summary>
        /// Custom Client Component for export definitions.
        /// </summary>
		[ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // Each read builds a new ExportEditControl, so callers get a separate instance
                // every time.
                return new ExportEditControl();
            }
        }

        #endregion
    }
}
