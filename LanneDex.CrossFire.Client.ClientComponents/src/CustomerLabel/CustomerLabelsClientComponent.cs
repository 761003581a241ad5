/*
 * Registers a customer-labels component with the client framework through its attribute, which
 * sets the edit executor as the default verb. Its edit UI property builds a new CustomerLabelsForm
 * on every read.
 */
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.CrossFire.Client.ClientComponents.CustomerLabel
{
    [LanneDex.CrossFire.Client.Core.ClientComponent("SYSTEM_TOOLS_CLIENT_COMPONENT_CustomerLabels", 
        "CustomerLabelsDisplayName", 
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "ResourceEditorTool")]
    public sealed class CustomerLabelsClientComponent : PlatformClientComponent
    {
        public CustomerLabelsClientComponent()
        {
        }

        [LanneDex.CrossFire.Client.Core.ClientComponentEditUI]
        public Control ClientComponentEditUI => new CustomerLabelsForm();

        /// <summary>
        /// Empty and does not call base.RegisterExecutors, so unlike the document component this
        /// class adds or removes no executors itself.
        /// </summary>
        public override void RegisterExecutors()
        {
        }
    }
}
