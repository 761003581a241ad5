using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    /// <summary>
    /// Defines the client component for the clearance mode object
    /// </summary>
    [ClientComponent(typeof(AssaAbloyClearanceMode), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "AssaAbloyClearanceMode")]
    public sealed class AssaAbloyClearanceModeClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// A UI is used to edit the object
        /// </summary>
        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                // Each read creates a new edit control, so callers own the instance they get.
                return new AssaAbloyClearanceModeEditControl();
            }
        }
        
        /// <summary>
        /// Registers the executors for this client component.
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base registers the standard executors first; only after that can the view
            // executors be removed, leaving editing as the way to open the object.
            base.RegisterExecutors();

            // remove unnecessary executors
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
        }
    }
}
