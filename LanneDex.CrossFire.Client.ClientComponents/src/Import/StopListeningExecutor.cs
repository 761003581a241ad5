/*
 * Switches off data listening on the import source of the selected imports and saves each changed
 * source through the client-server connection. Execute first asks the current operator whether
 * this executor may run. For each key it then requires edit rights on the component type before
 * loading the import. Single and multiple selections follow different rules, and Execute returns
 * null on every path.
 */
using System;
using System.Drawing;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Windows.Forms;
namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
    public class StopListeningExecutor : IPromptExecutor
    {
        public static readonly string MenuID = typeof(StopListeningExecutor).FullName;
        private IClientComponent _component = null;
        public bool ShowElipsis
        {
            get { return true; }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public string DisplayName
        {
            get { return Properties.Resources.ImportStopListening; }
        }
        public object Execute(EventArgs args)
        {
            IImport import = null;
            if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
            {
                // With one selected key, a missing object is reported to the user. Listening is
                // also switched off when the import is Importing or Paused, even if
                // EnableListening is already false.
                if (_component.DataObjectKeys.Count == 1)
                {
                    ObjectKey key = _component.DataObjectKeys[0] as ObjectKey;
                    // Reuses the edit executor's permission, so listening can only be changed on
                    // keys the operator may edit.
                    if (key != null && ClientComponentsManager.TheCurrentOperator.CanDo(this._component.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", key))
                    {
                        import = ClientServerConnection.Instance.FindObject(key, true) as IImport;
                        // Null covers both a deleted object and one that is not an IImport. The
                        // warning is shown over the active form and nothing is saved.
                        if (import == null)
                        {
                            MessageBox.Show(Form.ActiveForm, Properties.Resources.ObjectDeleted, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return null;
                        }
                        if (import != null)
                        {
                            // Templates, imports without a source and other automation modes are
                            // left untouched, and only the source is persisted.
                            if (import.Template == false &&
                            import.ImportSource != null &&
                            import.AutomationMode == ImportAutomationMode.ListeningOnData &&
                            (import.ImportSource.EnableListening || import.Status == ImportStatus.Importing || import.Status == ImportStatus.Paused))
                            {
                                import.ImportSource.EnableListening = false;
                                ClientServerConnection.Instance.PersistObject(import.ImportSource, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                            }
                        }

                    }
                }
                else if (_component.DataObjectKeys.Count > 1)
                {
                    // With several keys, each is checked and loaded on its own, and keys that fail
                    // the edit check or find no import are skipped silently.
                    foreach (ObjectKey key in _component.DataObjectKeys)
                    {
                        if (key != null && ClientComponentsManager.TheCurrentOperator.CanDo(this._component.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", key))
                        {
                            import = ClientServerConnection.Instance.FindObject(key, true) as IImport;
                            // Unlike the single-key path, this acts only while EnableListening is
                            // true, so an importing or paused import whose listening is already
                            // off is not re-saved.
                            if (import != null && import.Template == false &&
                                import.ImportSource != null &&
                                import.AutomationMode == ImportAutomationMode.ListeningOnData &&
                                import.ImportSource.EnableListening)
                            {
                                import.ImportSource.EnableListening = false;
                                ClientServerConnection.Instance.PersistObject(import.ImportSource, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                            }
                        }
                    }
                }
            }
            return null;
        }
        public void Execute(object sender, EventArgs args)
        {
            // Event-handler overload that forwards to Execute(EventArgs) and discards its null
            // result.
            Execute(args);
        }
        public bool Separator
        {
            get { return false; }
        }

        public bool ShowOnContextMenu
        {
            // Shown only when there is at least one key and the first is an ObjectKey whose class
            // is not Group. The remaining keys are not inspected.
            get { return _component.DataObjectKeys != null && _component.DataObjectKeys.Count > 0 && _component.DataObjectKeys[0] is ObjectKey && (_component.DataObjectKeys[0] as ObjectKey).ClassType != typeof(Group); }
        }

    }
}
