/*
 * Declares the Tools and Options component for import/export history, with edit as its default
 * verb. Its edit UI is a new ImportExportHistory control on each read, and it registers no
 * executors.
 */
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.ImportExportHistory
{
    [ClientComponentAttribute("SYSTEM_TOOLS_CLIENT_COMPONENT_ImportExportHistory",
        "ImportExportHistory",
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "ExportImportHistory",
        CategoryLevel = "ToolsAndOptions")]
    public sealed class ImportExportHistoryClientComponent : PlatformClientComponent
    {
        #region Client Component public properties

        [ClientComponentEditUIAttribute]
        public Control ClientComponentEditUI
        {
            get { return new ImportExportHistory(); }
        }

        #endregion

        /// <summary>
        /// The base implementation is not called, so none of its executors are registered for this
        /// component.
        /// </summary>
        public override void RegisterExecutors()
        {
        }
    }
}
