/*
 * Two context-menu actions for a single selected report result. One opens a modeless export form
 * for the result's finished document. The other shows the query the result was run with in a
 * read-only, modal parameters dialog. Both fetch the first selected key from the server through
 * ClientServerConnection, downcast it to IReportResult, and tell the user if the object is gone.
 * Connection and data-service failures are written to the trace and the call returns null. The
 * export action also catches any other exception and shows its message. ClientComponent must be
 * set before Execute is called.
 */
using System;
using System.Diagnostics;
using System.Drawing;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.Core;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Client.ClientComponents.Query;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// Context-menu action that opens the export form for a finished report result's document.
    /// </summary>
    public class ExportReportResultsExecutor : IExecutor
    {
        /// <summary>
        /// Assigned through ClientComponent; Execute reads only its first data-object key.
        /// </summary>
        private IClientComponent _component;
        #region IExecutor Members

        #region Implementation of IExecutor
        public string DisplayName
        {
            get { return Client.ClientComponents.Properties.Resources.ExportDocument; }
        }

        public Icon DisplayIcon
        {
            get { return Client.ClientComponents.Properties.Resources.Export; }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            set
            {
                // The field is assigned before this check, so a null value still overwrites the
                // previous component.
                _component = value;
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        /// <summary>
        /// Event-handler form; it discards the value returned by the other overload.
        /// </summary>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// The trace text is shared with the run action, so trace output does not tell the two
        /// apart.
        /// </summary>
        public object Execute(EventArgs args)
        {
            // Logged only when the switch is at Verbose level.
            if (_trace.TraceVerbose)
            {

                Trace.WriteLine("Executing Run Report");
            }

            try
            {
                //Retrieve "selected" item and cast to the proper type.
                IReportResult reportResult = DataUtilities.Downcast<IReportResult>(ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey));

                // A null result is treated as the object having been deleted, and the user is told
                // so.
                if (reportResult == null)
                {
                    MessageBox.Show(Client.ClientComponents.Properties.Resources.SelectedObjectDeleted, Client.ClientComponents.Properties.Resources.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    // Because of the `as` cast, a document that is not an IReportDocument is
                    // handled like a missing one.
                    IReportDocument reportDoc = reportResult.ReportDocument as IReportDocument;
                    // A missing document means the report has not finished yet, so there is
                    // nothing to export.
                    if (reportDoc != null)
                    {
                        // The `as` cast passes null as the descriptor when the result does not
                        // implement IReportDescriptor.
                        ReportExportForm reportExportForm = new ReportExportForm(reportResult as IReportDescriptor, reportResult.Name, reportDoc);
                        // The form is modeless, so this method returns while the export is still
                        // open.
                        reportExportForm.Show();
                    }
                    else
                    {
                        MessageBox.Show(Client.ClientComponents.Properties.Resources.SelectedReportNotCompleted);
                    }
                }

                // Returns from inside the try block; the final return below is reached only after
                // a caught exception.
                return null;
            }
#pragma warning disable 0168
            catch (System.Runtime.Remoting.RemotingException)
            {
                // Remoting and socket failures are both logged as a lost connection, only at Error
                // level, and the user sees no message.
                if (_trace.TraceError)
                {
                    Trace.WriteLine("Lost connection to the server");
                }
            }
            catch (System.Net.Sockets.SocketException)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine("Lost connection to the server");
                }
            }
            catch (DataServiceException dse)
            {
                if (_trace.TraceError)
                {
                    // Appends the inner exception's text when there is one, and nothing when there
                    // is none.
                    Trace.WriteLine(dse.ToString() + (dse.InnerException == null ? "" : dse.InnerException.ToString()));
                }
            }
#pragma warning restore 0168
            catch (Exception e)
            {
                // This catch-all must stay after the specific catches, because C# rejects a more
                // specific catch placed after a general Exception catch.
                MessageBox.Show(e.Message, LanneDex.CrossFire.Client.ClientComponents.Reports.Properties.Resources.ResultErrTitle,
                                  System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            return null;
        }

        public bool ShowOnContextMenu
        {
            get 
            {
                // Unlike the other actions, group objects are not excluded here.
                return (_component != null) && (_component.DataObjectKeys.Count == 1);
            }
        }

        public bool Separator
        {
            get { return true; }
        }

        #endregion
        #endregion

        /// <summary>
        /// Gates the Verbose and Error trace lines in Execute.
        /// </summary>
        static TraceSwitch _trace = new TraceSwitch("Export Report Results executor", "Export Report Results executor Trace switch");

    }

    /// <summary>
    /// Context-menu action that shows, read-only, the query a report result was run with.
    /// </summary>
    public class ViewQueryExecutor : IExecutor
    {
        /// <summary>
        /// Assigned through ClientComponent; Execute reads only its first data-object key.
        /// </summary>
        private IClientComponent _component;
        #region IExecutor Members

        #region Implementation of IExecutor
        public string DisplayName
        {
            get { return Client.ClientComponents.Properties.Resources.ViewQuery; }
        }

        public Icon DisplayIcon
        {
            get { return Client.ClientComponents.Properties.Resources.Query; }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            set
            {
                // As with the export action, null is stored before the exception is thrown.
                _component = value;
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        /// <summary>
        /// Event-handler form; it discards the value returned by the other overload.
        /// </summary>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        public object Execute(EventArgs args)
        {
            if (_trace.TraceVerbose)
            {

                Trace.WriteLine("Executing Run Report");
            }

            try
            {
                //Retrieve "selected" item and cast to the proper type.
                IReportResult reportResult = DataUtilities.Downcast<IReportResult>(ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey));

                // A null result is treated as the object having been deleted.
                if (reportResult == null)
                {
                    MessageBox.Show(Client.ClientComponents.Properties.Resources.SelectedObjectDeleted, Client.ClientComponents.Properties.Resources.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    // Results without a stored query, whether null or empty, open nothing and show
                    // no message.
                    if ((reportResult.XmlEncodedQuery != null) && (reportResult.XmlEncodedQuery.Length > 0))  
                    {                 
                        // The dialog is built directly from the result's stored XML query string.
                        QueryParametersForm fm = new QueryParametersForm(reportResult.XmlEncodedQuery);
                        fm.EnableAdvanced = true;
                        // Read-only because changing the form cannot alter a result that has
                        // already run.
                        fm.ReadOnly = true;
                        // Modal: this blocks until the user closes the dialog, unlike the modeless
                        // export form.
                        fm.ShowDialog();
                    }                                      
                }

                // Returns from inside the try block; the final return is reached only after a
                // caught exception.
                return null;
            }
#pragma warning disable 0168
            catch (System.Runtime.Remoting.RemotingException)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine("Lost connection to the server");
                }
            }
            catch (System.Net.Sockets.SocketException)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine("Lost connection to the server");
                }
            }
            catch (DataServiceException dse)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine(dse.ToString() + (dse.InnerException == null ? "" : dse.InnerException.ToString()));
                }
            }
#pragma warning restore 0168
            // There is no catch-all here, so exceptions other than remoting, socket and
            // data-service ones reach the caller.
            return null;
        }

        public bool ShowOnContextMenu
        {
            get
            {
                // The null check on _component runs first and short-circuits, so an unset
                // component hides the action instead of throwing. As with export, group objects
                // are not excluded.
                return (_component != null) && (_component.DataObjectKeys.Count == 1);
            }
        }

        public bool Separator
        {
            get { return false; }
        }

        #endregion
        #endregion

        /// <summary>
        /// Shares its switch name with the export executor, so one trace setting controls both.
        /// </summary>
        static TraceSwitch _trace = new TraceSwitch("Export Report Results executor", "Export Report Results executor Trace switch");

    }
}
