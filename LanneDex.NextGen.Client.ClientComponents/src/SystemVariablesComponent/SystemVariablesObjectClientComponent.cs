using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using System.Security.Permissions;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesComponent
{

    /// <summary>
    /// This class represents the main client component for rendering
    /// the ui related to system variables edit on the client side.
    /// </summary>
    [ClientComponent(typeof(CCureSystemVariables),
     DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
     IconResourceName = "SystemVariableIcon",
     CategoryLevel = "ToolsAndOptions",
     UseThisComponentImageForCategory = true)]
    public sealed class SystemVariablesObjectClientComponent : ProductClientComponent
    {
        public SystemVariablesObjectClientComponent()
        {
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        protected override void BuildMenu(ToolStrip menu)
        {
            // Only the standard menu is kept; no items are added for system variables.
            base.BuildMenu(menu);
        }

        public override bool LoadComponent()
        {                        
            // The base result is ignored and true is always returned, so loading is reported as
            // successful regardless.
            base.LoadComponent();

            return true;
        }

        /// <summary>
        /// The ClientComponent resource attribute that allows the system to
        /// find the ClientComponent UI to load when this object is
        /// "viewed."
        /// </summary>
        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            // A new control is built on every read, so each caller gets its own instance and no
            // state is shared between edit sessions.
            get { return new SystemVariablesControl(); }
        }

        public override void RegisterExecutors()
        {
            // The key is the same string as the DefaultVerb in the class attribute, so the default
            // action resolves to this executor; changing either string alone breaks that link.
            Executors.Add(
                "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
                new LanneDex.NextGen.Client.ClientComponents.SystemVariablesComponent.SystemVariableExecutors.EditExecutor());
        }
    }
}
