using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationLayout
{
    /// <summary>
    /// Client component that represents application layouts.
    /// The client component tether together the edit UI, view UI and executors within the respective dll.
    /// </summary>
    [ClientComponent(typeof(LanneDex.CrossFire.Common.Objects.ApplicationLayout), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "ApplicationLayout", CategoryLevel = "DataViews")]
    public class ApplicationLayoutClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// The static switch is shared by every instance and is configured by the name
        /// ApplicationLayout.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("ApplicationLayout", "Application Layout Trace switch");

        /// <summary>
        /// Gets the client component edit UI.
        /// </summary>
        [ClientComponentEditUI()]
        public Control ClientComponentEditUI
        {
            // Each read creates a new control, so callers own the instance they get and must
            // dispose it.
            get { return new ApplicationLayoutEditControl(); }
        }

        /// <summary>
        /// Gets the client component view UI.
        /// </summary>
        [ClientComponentViewUI]
        public Control ClientComponentViewUI
        {
            get { return new ApplicationLayoutViewControl(); }
        }
        public static TraceSwitch Trace
        {
            get { return _trace; }
        }
        /// <summary>
        /// Registers the executors within this client component.
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base executors are registered first and these are added after them.
            base.RegisterExecutors();

            // The keys are the names the framework uses to find each action, so changing a string
            // stops that action from being found.
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
            Executors.Add("PrintExecutor", new PrintExecutor());
            Executors.Add("SendEmailExecutor", new SendEmailExecutor());
            Executors.Add("CopyAndPasteRowsExecutor", new CopyAndPasteRowsExecutor());
        }
    }
}
