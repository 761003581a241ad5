using System.Security.Permissions;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponents.ResourceEditor
{
    /// <summary>
    /// Provides a visual tool that enables manipulation of language resources related to ClientComponents
    /// </summary>
    [ClientComponent("SYSTEM_TOOLS_CLIENT_COMPONENT_ResourceEditor", "ResourceEditor",
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "ResourceEditorTool")]
    public sealed class ResourceEditorClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public ResourceEditorClientComponent()
        {
        }
        /// <summary>
        /// LinkDemand requires unrestricted environment permission from the immediate caller at
        /// link time.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        protected override void BuildMenu(ToolStrip menu)
        {
            base.BuildMenu(menu);
        }

        public override bool LoadComponent()
        {
            // The result from the base class is discarded, and loading is always reported as
            // successful.
            base.LoadComponent();
            return true;
        }



        /// <summary>
        /// Defines the User Interface control to be displayed when working
        /// with the ClientComponent.
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // Every read of this property creates a new editor control, so callers own and
                // must dispose each one.
                return new ResourceEditorControl();
            }
        }

        /// <summary>
        /// Register your IClientComponentExecutor(s) here. For instance, Primary and Edit Executors.
        /// </summary>
        public override void RegisterExecutors()
        {
        }
    }
}
