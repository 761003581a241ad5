/*
 * Provides a "Run" context-menu action that asks the server to run the workflow for the
 * component's first data object key. Both Execute overloads call ExecuteWF, which does nothing
 * until ClientComponent is set and has keys.
 */
using System;
using System.Drawing;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Workflow;

namespace LanneDex.CrossFire.Client.ClientComponents.WorkflowDesignerComponent
{
    public class RunWorkflowExecutor : IExecutor
    {
        private IClientComponent _component;

        #region IExecutor Members

        public string DisplayName
        {
            get { return "Run"; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public bool ShowOnContextMenu
        {
            get { return true; }
        }


        public bool Separator
        {
            get { return true; }
        }


        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        public void Execute(object sender, EventArgs args)
        {
            ExecuteWF(args);
        }

        public object Execute(EventArgs args)
        {
            ExecuteWF(args);

            return null;
        }

        private void ExecuteWF(EventArgs args)
        {
            // With no component or an empty key list there is nothing to run, and indexing [0]
            // below would throw.
            if (_component == null || _component.DataObjectKeys.Count == 0)
                return;
            // Only the first key is used and it must be an ObjectKey, or the cast throws.
            ObjectKey selectedObject = (ObjectKey)_component.DataObjectKeys[0];
            // The service is named by the interface's full type name, and null is passed as the
            // second argument.
            ClientServerConnection.Instance.ServiceRequest(typeof(IWorkflowUtility).FullName, "RunWorkflow",
            new object[] { selectedObject, null });

        }
        #endregion
    }
}
