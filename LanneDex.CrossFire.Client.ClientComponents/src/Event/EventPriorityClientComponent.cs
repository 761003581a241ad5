/*
 * Registers the event priority tool as a tools-and-options client component whose edit UI is an
 * event priority form.
 */
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    /// <summary>
    /// Binds the identifier, display name and icon resources, and sets the edit executor as the
    /// default verb.
    /// </summary>
    [ClientComponent("SYSTEM_TOOLS_CLIENT_COMPONENT_EventPriority", "EventPriorityDisplayName", DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "EventPriorityLabelIcon", CategoryLevel = "ToolsAndOptions")]
    public sealed class EventPriorityClientComponent : PlatformClientComponent
    {
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // Builds a new form on every read.
            get { return new EventPriorityForm(); }
        }

        public override void RegisterExecutors()
        {
        }
    }
}
