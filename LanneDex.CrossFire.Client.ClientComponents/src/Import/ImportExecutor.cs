/*
 * Runs the selected import from a context menu through Execute. Execute finds the import among the
 * component's loaded objects, or else fetches it by its key from the server. It then picks the
 * data: from the source's editor when the source takes data by hand, otherwise the source's next
 * data. Execute reads the component set through ClientComponent, so that property must be set
 * before Execute or ShowOnContextMenu is used. Both Execute forms return null on every path, and
 * the operator learns the outcome from message boxes or, for unexpected errors, not at all.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
    /// <summary>
    /// Context-menu action that runs the selected import here on the client: on the data the
    /// operator gives through the source's editor where the source takes data by hand, else on
    /// the next data the source has. The start, or the failure, is reported in a message box.
    /// </summary>
    public class ImportExecutor : IPromptExecutor
    {
        /// <summary>
        /// The type's full name, used as the identifier of this menu action.
        /// </summary>
        public static readonly string MenuID = typeof(ImportExecutor).FullName;

        /// <summary>
        /// The component whose selection is acted on; ShowOnContextMenu and Execute read it without
        /// a null check.
        /// </summary>
        private IClientComponent _component;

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
            get { return Properties.Resources.Run; }
        }

        public bool Separator
        {
            get { return false; }
        }

        public bool ShowOnContextMenu
        {
            get
            {
                // Offered for a single selected import, not for a group.
                return _component.DataObjectKeys != null && _component.DataObjectKeys.Count == 1
                    && (_component.DataObjectKeys[0] as ObjectKey).ClassType != typeof(Group);
            }
        }

        /// <summary>
        /// Event-handler form for the menu item: it passes the call to Execute(args) and drops that
        /// result, which is always null.
        /// </summary>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        public object Execute(EventArgs args)
        {
            IImport import = null;
            // An import already loaded on the component is used first; fetching it by key is only
            // the fallback.
            if (_component.DataObjects.Count > 0)
            {
                import = _component.DataObjects[0] as IImport;
            }
            // Also reached when the first loaded object is not an import; the key is then looked
            // up on the server.
            if (import == null && _component.DataObjectKeys.Count > 0)
            {
                import = ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey, true) as IImport;
            }
            // Neither the loaded objects nor the server gave an import, so the selection is
            // reported as deleted.
            if (import == null)
            {
                MessageBox.Show(Form.ActiveForm, Properties.Resources.ObjectDeleted, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
            // An import without a source returns quietly, with no message.
            if (import.ImportSource == null)
            {
                return null;
            }

            try
            {
                IImportDataReference dataReference;
                // A source that can take data by hand uses the editor even when it could also
                // fetch data itself.
                if (import.ImportSource.CanFetchManualData)
                {
                    IImportSourceControl sourceControl = ImportEditControl.CreateSourceControl(import.ImportSource);
                    // No editor, or the operator gave no data: nothing is imported.
                    dataReference = sourceControl == null ? null : sourceControl.GetManualData(import.ImportSource);
                }
                else
                {
                    // A source that can do neither yields null, and the import is not run.
                    dataReference = import.ImportSource.CanFetchData ? import.ImportSource.GetNextData() : null;
                }
                // Null here covers every way of getting no data: no editor, no data given by the
                // operator, or nothing to fetch.
                if (dataReference == null)
                {
                    return null;
                }

                import.PerformImport(ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectKey, dataReference);
                // Shown only once PerformImport returns without throwing; the time filled in is
                // the client's clock at that moment.
                MessageBox.Show(Form.ActiveForm, string.Format(Properties.Resources.ImportStarted, DateTime.Now), Properties.Resources.Run, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (CrossFireException ex)
            {
                // The server fault's message is used in place of the exception's own when the
                // exception carries one.
                string message = string.Format(Properties.Resources.ImportErrorException,
                    Properties.Resources.ImportUI_ProcessingRequest, ex.Fault != null ? ex.Fault.Message : ex.Message);
                MessageBox.Show(Form.ActiveForm, message, Properties.Resources.Run, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other exception goes only to the trace output; the operator sees no message.
                Trace.WriteLine(ex.Message);
            }
            return null;
        }
    }
}
