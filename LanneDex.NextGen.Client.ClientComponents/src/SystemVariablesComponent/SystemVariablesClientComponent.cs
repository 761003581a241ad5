/*
 * Declares the system-variables tool as a client component that opens with the edit executor, and
 * whose edit UI, flagged by an attribute, is a new SystemVariablesControl.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using LanneDex.CrossFire.Client.Core;
namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesComponent
{
    [LanneDex.CrossFire.Client.Core.ClientComponentAttribute("SYSTEM_TOOLS_CLIENT_COMPONENT_SystemVariablesComponent", "SystemVariablesDisplayName", DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "SystemVariableIcon")]
    public sealed class SystemVariablesClientComponent : ProductClientComponent
    {
        public SystemVariablesClientComponent()
        {
        }

        /// <summary>
        /// LinkDemand requires the immediate caller to hold unrestricted environment permission.
        /// </summary>
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted = true)]
        protected override void BuildMenu(ToolStrip menu)
        {
            base.BuildMenu(menu);
        }

        [LanneDex.CrossFire.Client.Core.ClientComponentEditUIAttribute]
        public Control ClientComponentEditUI
        {
            get
            {              
                // Each read of this property builds a fresh control, so callers get a new instance
                // every time.
                return new SystemVariablesControl();
            }
        }

        public override bool LoadComponent()
        {            
            base.LoadComponent();
            // The base result is discarded, so loading always reports success.
            return true;
        }

        public override void RegisterExecutors()
        {            
        }
    }
}
