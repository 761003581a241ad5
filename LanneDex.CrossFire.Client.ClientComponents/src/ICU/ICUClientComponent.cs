/*
 * Declares the system tool component keyed SYSTEM_TOOLS_CLIENT_COMPONENT_ICU, with view as its
 * default verb. Both its edit and view UI properties return null, and it registers no executors.
 */
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.ICU
{
    [ClientComponentAttribute("SYSTEM_TOOLS_CLIENT_COMPONENT_ICU", "ICUDisplayName", DefaultVerb="LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor", IconResourceName = "MaintenanceModeIcon")]
    public sealed class ICUClientComponent : PlatformClientComponent
    {
        #region Client Component public properties

        [ClientComponentEditUIAttribute]
        public Control ClientComponentEditUI
        {
            get { return null; }
        }

        [ClientComponentViewUIAttribute]
        public Control ClientComponentViewUI
        {
            get { return null; }
        }

        #endregion

        /// <summary>
        /// This override does not call base, so nothing the base implementation would register is
        /// added for this component.
        /// </summary>
        public override void RegisterExecutors()
        {
        }
    }
}
