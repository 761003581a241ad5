using System.Drawing;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Actions;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationServer
{
    /// <summary>
    /// Application Server Region Client Component
    /// </summary>
    [ClientComponent("SYSTEM_TOOLS_CLIENT_COMPONENT_ApplicationServerClientComponent",
        "ApplicationServer", DefaultVerb = EditExecutor.Name, IconResourceName = "AppServer")]
    public sealed class ApplicationServerRegionClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// Client Component EditUI Control
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // A new region edit control is returned on each read of this property.
                return new ApplicationServerRegionEditControl();
            }
        }

        /// <summary>
        /// Register the executors
        /// </summary>
        public override void RegisterExecutors()
        {
            // No executors to register.
        }
    }
}
