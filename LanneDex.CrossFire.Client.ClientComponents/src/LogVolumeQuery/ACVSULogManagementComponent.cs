/*
 * Declares a client component, described by its class attribute, whose editing interface is a log
 * volume management form.
 */
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.LogVolumeQuery
{

    /// <summary>
    /// The attribute supplies two identifying strings, the default verb as an edit executor type
    /// name, an icon resource name and the tools-and-options category.
    /// </summary>
    [ClientComponent(
     "SYSTEM_TOOLS_CLIENT_COMPONENT_ACVSULogManagement",
      "UnifiedJournalVolumeManager",
      DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
      IconResourceName = "LogMessageBackupIcon",
      CategoryLevel = "ToolsAndOptions")]
    public sealed class ACVSULogManagementComponent : PlatformClientComponent
    {
        public ACVSULogManagementComponent()
            : base()
        {
        }

        #region IClientComponent Members

        [ClientComponentEditUI()]
        public Control ClientComponentEditUI
        {
            get
            {
                // Each read of this property builds a new form, so every caller gets its own
                // control instead of a shared one.
                return new FormACVSULogVolumeManagement();
            }
        }

        /// <summary>
        /// Register executors.
        /// </summary>
        public override void RegisterExecutors()
        {
        }

        #endregion
    }
}
