/*
 * Cancels the selected report result while it is still starting or fetching data. Execute resolves
 * the first selected key to a report result and then its report. Only when both exist and the
 * status is Starting or FetchingData does it set Canceling, journal the stop and persist the
 * change. Remoting, socket and data-service errors are only traced, so those failures are silent
 * to the user.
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
using LanneDex.CrossFire.Common.LogMessageFormats;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    public class StopRunningReportExecutor : IExecutor
    {
        private IClientComponent _component;
        #region IExecutor Members

        #region Implementation of IExecutor
        public string DisplayName
        {
            get { return Client.ClientComponents.Properties.Resources.StopReportResult; }
        }

        public Icon DisplayIcon
        {
            // A new Icon is built from the bitmap resource's handle on every read.
            get { return Icon.FromHandle(Client.ClientComponents.Properties.Resources.StopRunningReport.GetHicon()); }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            set
            {
                _component = value;
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// Returns null on every path that ends normally.
        /// </summary>
        public object Execute(EventArgs args)
        {
            if (_trace.TraceVerbose)
            {

                Trace.WriteLine("Deleting Report Result");
            }

            try
            {
                //Retrieve "selected" item and cast to the proper type.            
                IReportResult reportResult = ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey) as IReportResult;

                if (reportResult == null)
                {
                    MessageBox.Show(Client.ClientComponents.Properties.Resources.SelectedObjectDeleted, Client.ClientComponents.Properties.Resources.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    // The report is needed for the journal entry; if it cannot be found, the
                    // result is left unchanged.
                    IReport report = ClientServerConnection.Instance.FindObject(reportResult.ReportKey) as IReport;
                    if (report != null)
                    {
                        // Any other status leaves the result untouched, and the user gets no
                        // message.
                        if (reportResult.Status == ReportResultStatus.Starting || reportResult.Status == ReportResultStatus.FetchingData)
                        {
                            // The status change is made on the local object and reaches the server
                            // only through the PersistObject call after the journal entry.
                            reportResult.Status = ReportResultStatus.Canceling;
                            JournalLogger.LogOperatorActivity(JournalLogOperatorActivityCode.OperatorStoppedObject, ClientComponentsManager.TheCurrentOperator.DataServiceObject, reportResult.ObjectForNotify, report.ObjectForNotify);
                            ClientServerConnection.Instance.PersistObject(reportResult, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                        }
                    }
                }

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
            return null;
        }

        public bool ShowOnContextMenu
        {
            get 
            {
                // True only when exactly one key is selected and its class is not Group.
                if((_component != null) && (_component.DataObjectKeys.Count == 1))
                {                    
                    if ((_component.DataObjectKeys[0] as ObjectKey).ClassType != typeof(Group))
                    {                        
                            return true;
                    }                    
                }
                return false; 
            }
        }

        public bool Separator
        {
            // This verb is always preceded by a menu separator.
            get { return true; }
        }

        #endregion
        #endregion

        /// <summary>
        /// Same switch name as in RunReportExecutor, so one trace setting controls both executors.
        /// </summary>
        static TraceSwitch _trace = new TraceSwitch("Run report executor", "Run report executor Trace switch");
    }
}
