using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.GeneralPurposeInterface.Objects;
using System.Windows.Forms;

namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    /// <summary>
    /// Provides node definition for Bi-directional Action.  
    /// </summary>
    [ClientComponent(typeof (BiDirectionalAction), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "GeneralPurposeAction1", CategoryLevel = "GeneralPurposeInterfaceCategory",
        NodePermissionExplanationResource = "Priv_GeneralPurposeInterfacePermissionString")]
    public sealed class BiDirectionalActionClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// Returns the control that we will use to edit one of these components.
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // Each read builds a new control, so callers get a fresh edit panel every time rather
            // than a shared one.
            get { return new BiDirectionalActionEditControl(); }
        }

        /// <summary>
        /// This method will cause the component to show only details view and no other tabs.
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base registers the standard executors first; the removals below only work on
            // what it has already added.
            base.RegisterExecutors();
            // With the popup and view executors gone, the node opens only in the edit panel named
            // as its default verb.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
        }
    }
}
