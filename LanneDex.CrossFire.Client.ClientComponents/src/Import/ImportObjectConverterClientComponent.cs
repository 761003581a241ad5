/*
 * Client component for ImportObjectConverter objects: it starts from the platform's registered
 * executors, strips the ones this type does not offer, and hands the framework a new edit control
 * whenever the edit UI is requested.
 */
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
    /// <summary>
    /// The default verb names the edit executor, which RegisterExecutors leaves in place, so the
    /// default action stays available after the removals.
    /// </summary>
    [ClientComponentAttribute(typeof(ImportObjectConverter), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Import")]
    [PrivilegeClientComponentAttribute(false)]
    public class ImportObjectConverterClientComponent : PlatformClientComponent
    {
        #region Public methods
        public ImportObjectConverterClientComponent()
        {

        }

        public override void RegisterExecutors()
        {
            // Runs first so that the removals below act on whatever the base registration has
            // already put into Executors.
            base.RegisterExecutors();

            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");

            UnregisterAdvancedExecutors();
        }

        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // Every read of the property builds a new control, so callers get separate
                // instances and must dispose of each one they take.
                return new ImportObjectConverterEditControl();
            }
        }

        #endregion
    }
}
