/*
 * Starts an import on the server for the one selected object, as an executor for a context menu.
 * Execute finds the import first among the component's data objects and otherwise by looking up
 * the first object key through the client-server connection. If neither gives an import, it shows
 * a warning. Otherwise it calls PerformImport only when the import polls on a schedule and is
 * either available or changed after its last import, and reports the outcome in a message box.
 * ClientComponent must be set before Execute or ShowOnContextMenu is used, since both read it
 * without a null check.
 */
using System;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponents.Import;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
    public class ImportOnServerExecutor : LanneDex.CrossFire.Client.Core.IExecutor, System.IDisposable
    {
        #region Fields

        /// <summary>
        /// Menu identifier taken from the type's full name.
        /// </summary>
        public static readonly string MenuID = typeof(ImportOnServerExecutor).FullName;
        private LanneDex.CrossFire.Client.Core.IClientComponent _component = null;
        private IImport _import = null;

        #endregion
        
        #region Constructors

        public ImportOnServerExecutor()
        {
        }
        
        #endregion

        #region IExecutor Members

        public string DisplayName
        {
            get { return Properties.Resources.RunOnServer; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public LanneDex.CrossFire.Client.Core.IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                _component = value;
            }
        }

        public void Execute(object sender, System.EventArgs args)
        {
            Execute(args);
        }

        public object Execute(EventArgs args)
        {
            try
            {
                // Cleared first so an import found by an earlier call is never reused when the
                // current selection yields nothing.
                _import = null;
                if (_component.DataObjects.Count > 0)
                    _import = _component.DataObjects[0] as IImport;

                if (_import == null)
                {
                    // Fallback used when the first data object is missing or is not an IImport:
                    // only the first key is looked up, and any further keys are ignored.
                    if (_component.DataObjectKeys.Count > 0)
                        _import = ClientServerConnection.Instance.FindObject(
                            _component.DataObjectKeys[0] as ObjectKey, true) as IImport;
                }

                if (_import == null)
                {
                    MessageBox.Show(
                        Form.ActiveForm, Properties.Resources.ObjectDeleted, Properties.Resources.Warning,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return null;
                }

                // Imports in any other automation mode, or with any other status, fall through
                // silently: no call is made and no message is shown.
                if ((_import != null) && (_import.AutomationMode == ImportAutomationMode.PollingOnSchedule))
                {
                    if ((_import.Status == ImportStatus.Available) ||
                        (_import.Status == ImportStatus.ConfigurationChangedAfterImport))
                    {
                        try
                        {
                            _import.PerformImport();
                            string message = String.Format(Properties.Resources.ImportStarted, DateTime.Now);
                            MessageBox.Show(Form.ActiveForm, message, Properties.Resources.RunOnServer, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (CrossFireException ex)
                        {
                            // A server fault's message is preferred over the exception's own
                            // message when the exception carries one.
                            string message = String.Format(Properties.Resources.ImportErrorException,
                                Properties.Resources.ImportUI_ProcessingRequest, ex.Fault != null ? ex.Fault.Message : ex.Message);
                            MessageBox.Show(Form.ActiveForm, message, Properties.Resources.RunOnServer, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other exception, including one raised while reading _component, is only
                // traced, so callers get null in every case.
                Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public bool ShowOnContextMenu
        {
            get
            {
                // Visible only when exactly one key is selected and its class type is not Group.
                return ((_component.DataObjectKeys != null) && (_component.DataObjectKeys.Count == 1)
                    && (_component.DataObjectKeys[0] as ObjectKey).ClassType != typeof(Group));
            }
        }

        public bool Separator { get { return false; } }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Holds no resources, so there is nothing to release on either path.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }

}
