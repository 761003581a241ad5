/*
 * Declares a client component whose edit UI is a formLogMessageBackup form and which registers no
 * executors.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponents.LogMessageBackup
{
    /// <summary>
    /// DefaultVerb names the executor type by a string, so renaming that type is not caught at
    /// compile time.
    /// </summary>
    [ClientComponent("SYSTEM_TOOLS_CLIENT_COMPONENT_LogMessageBackup", "LogMessageBackup", DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "LogMessageBackupIcon")]
    public sealed class LogMessageBackupClientComponent : PlatformClientComponent
    {
        public LogMessageBackupClientComponent() { }

        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // Each read of this property builds a new form instance.
                return new formLogMessageBackup();
            }
        }

        public override void RegisterExecutors()
        {
        }
    }
}
