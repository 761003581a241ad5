/*
 * Registers the client component for CCUREIDBadgeData.BadgeLayout objects. RegisterExecutors
 * starts from the base executor set, removes several framework executors by their keys, then adds
 * edit-design, a badge-layout DeleteExecutor, change-partition and show-association executors. The
 * edit UI property builds a BadgeLayoutEditControl. Tracing is controlled by the static switch
 * owned by BadgeSetupClientComponent, so both components share one trace setting.
 */
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.NextGen.Client.ClientComponents.BadgeLayout
{
    [ClientComponent(typeof(CCUREIDBadgeData.BadgeLayout), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "PersonnelBadgeLayout", CategoryLevel = "PersonnelCategory|PersonnelRelated", NodePermissionExplanationResource="Priv_PersonnelRelatedPermissionString")]
    public sealed class BadgeLayoutClientComponent : ProductClientComponent
    {
        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public BadgeLayoutClientComponent()
        {
            XFTrace(System.Diagnostics.TraceLevel.Verbose, "In BadgeLayoutClientComponent constructor");
        }

        #endregion

        #region Methods
        /// <summary>
        /// Register the specific executors for this Client Component.  
        /// </summary>
        public override void RegisterExecutors()
        {
            XFTrace(System.Diagnostics.TraceLevel.Verbose, "In BadgeLayoutClientComponent RegisterExecutors");
            // The base set must be filled first, because every Remove below names a key that this
            // call is expected to have added.
            base.RegisterExecutors();

            //remove unwanted executors
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            // The framework delete executor is removed here and re-added below under the same key.
            // As a result, the Delete menu entry runs the local DeleteExecutor, which refuses
            // deletion while layout images are still in use.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor");
            
            //add a custom executor
            Executors.Add(Properties.Resources.EditDesign, new EditDesignExecutor());
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor", new DeleteExecutor());
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor",
                new LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor());

            // The key comes from ShowAssociationExecutor.MenuID rather than a literal string, so
            // it stays in step with that executor's own identifier.
            base.Executors.Add(LanneDex.CrossFire.Client.ClientComponentsFramework.ShowAssociationExecutor.MenuID,
                new CrossFire.Client.ClientComponentsFramework.ShowAssociationExecutor());
        }

        #endregion

        #region Properties

        /// <summary>
        /// Return if specific visual components should be used.
        /// </summary> 
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // Each read creates a new control, so callers never share a control instance.
                return new BadgeLayoutEditControl();
            }
        }

        #endregion

        /// <summary>
        /// Debugging trace messages 
        /// </summary>
        /// <param name="level">TraceLevel</param>
        /// <param name="source">Objects to write to the trace</param>
        private void XFTrace(System.Diagnostics.TraceLevel level, params object[] source)
        {
            bool trace = false;

            // Levels that are not listed, such as TraceLevel.Off, leave trace false, and nothing
            // is written.
            switch (level)
            {
                case System.Diagnostics.TraceLevel.Info:
                    // This reads the internal static switch declared in BadgeSetupClientComponent,
                    // not a switch of this class.
                    trace = BadgeSetupClientComponent._traceSwitch.TraceInfo;
                    break;
                case System.Diagnostics.TraceLevel.Warning:
                    trace = BadgeSetupClientComponent._traceSwitch.TraceWarning;
                    break;
                case System.Diagnostics.TraceLevel.Error:
                    trace = BadgeSetupClientComponent._traceSwitch.TraceError;
                    break;
                case System.Diagnostics.TraceLevel.Verbose:
                    trace = BadgeSetupClientComponent._traceSwitch.TraceVerbose;
                    break;
            }

            if (trace == true)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // The parts are joined without separators, so ("Count ", 3) writes "Count 3".
                // Every part must be non-null, because ToString is called on each one.
                foreach (object part in source)
                {
                    sb.Append(part.ToString());
                }
                System.Diagnostics.Trace.WriteLine(sb.ToString());
            }
        }
    }
}
