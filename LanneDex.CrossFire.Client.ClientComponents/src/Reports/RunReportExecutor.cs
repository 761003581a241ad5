/*
 * Runs the one selected report on the report server when its context-menu verb is chosen. Execute
 * resolves the first selected key to a report and pings the report service. It then creates a
 * report result for the current operator, checks its partition locality and lets the operator
 * define query parameters. After the service is pinged again, the result is persisted, the start
 * is journaled, and a query matching the new result's ObjectID is passed to a component's popup
 * view verb. Any exception along this path is shown in a message box and traced, not rethrown.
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
    public class RunReportExecutor : IExecutor
    {
        /// <summary>
        /// Set through ClientComponent; Execute and ShowOnContextMenu read its DataObjectKeys, so
        /// it must be assigned before either is used.
        /// </summary>
        private IClientComponent _component;
        #region IExecutor Members

        #region Implementation of IExecutor
        public string DisplayName
        {
            get { return Client.ClientComponents.Properties.Resources.RunOnServer; }
        }

        public Icon DisplayIcon
        {
            // This verb has no icon.
            get { return null; }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            set
            {
                // The field is assigned before the null check, so assigning null clears it and
                // still throws.
                _component = value;
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        public void Execute(object sender, EventArgs args)
        {
            // Event-handler form of the verb; the null result of the other overload is discarded.
            Execute(args);
        }

        /// <summary>
        /// Returns null on every path, whether the run was queued, cancelled or failed; the outcome
        /// reaches the user only through message boxes and the popup view.
        /// </summary>
        public object Execute(EventArgs args)
        {
            if (_trace.TraceVerbose)
            {

                Trace.WriteLine("Executing Run Report");
            }

            try
            {
                //Retrieve "selected" item and cast to the proper type.
                IReport report = DataUtilities.Downcast<IReport>(ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey));

                // Only the first key is used, and ShowOnContextMenu offers the verb only for
                // exactly one key; null here means the key no longer resolves or the object is not
                // an IReport.
                if (report == null)
                {
                    MessageBox.Show(Client.ClientComponents.Properties.Resources.SelectedObjectDeleted, Client.ClientComponents.Properties.Resources.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {

                    // Once a server is retrieved we should make sure
                    // it is available
                    if (!CheckReportService())
                    {
                        // Stops before any report result is created when the service does not
                        // answer the ping.
                        return null;
                    }

                    IQuery query = null;
                    IReportResult reportResult;

                    // Create a query 
                    if (report.PromptForQuery == true)
                    {
                        // A starting query is built only when the report prompts for one;
                        // otherwise query stays null and is passed to DefineQueryParameters as
                        // null.
                        query = LanneDex.CrossFire.Common.Objects.Query.CreateQuery(report.Name,
                                                                                      report as
                                                                                      IDataFetcherReference);

                    }

                    IOperator op = ClientComponentsManager.TheCurrentOperator.DataServiceObject;
                    // The report creates the result for the current operator.
                    reportResult = report.CreateReportResult(op);
                    
                    // Runs before the parameter dialog, so if it throws, the catch block reports
                    // the error and nothing is persisted.
                    AppServerValidationHelper.ValidatePartitionLocality(ConfigurableClassLocalityType.Application,
                                                                    ClientComponentsManager.TheCurrentOperator.ActivePartition,
                                                                    (DataServiceObject)reportResult);

                    IQuery outQuery;
                    // When DefineQueryParameters returns false, nothing is persisted and the
                    // method returns null.
                    if (LanneDex.CrossFire.Client.ClientComponents.Query.QueryParametersForm.DefineQueryParameters(report.PredefinedQueryKey, report.XmlEncodedQuery, query, report.PromptForQuery, out outQuery))
                    {
                        // A null outQuery leaves the query name and criteria that
                        // CreateReportResult gave the result.
                        if (outQuery != null)
                        {
                            reportResult.QueryName = outQuery.Name;
                            reportResult.XmlEncodedQuery = outQuery.XmlEncodedCriteria;
                        }

                        //The ReportResult object is already added to the data service object list. Just save
                        //it to the database. The ReportServer will pick the object from the list and run the report.

                        // Paranoid check on the server
                        if (!CheckReportService())
                        {
                            // Time can pass in the parameter dialog, so the service is checked
                            // again just before the result is saved.
                            return null;
                        }
                        
                        // If OperationResult is not an ObjectKey, the cast gives null and neither
                        // the journal entry nor the popup happens.
                        ObjectKey reportResultId = ClientServerConnection.Instance.PersistObject(reportResult, ClientComponentsManager.TheCurrentOperator.DataServiceObject).OperationResult as ObjectKey;

                        //get report results
                        if (reportResultId != null)
                        {
                            IReportResult newReportResult = ClientServerConnection.Instance.FindObject(reportResultId) as IReportResult;
                            
                            JournalLogger.LogOperatorActivity(JournalLogOperatorActivityCode.OperatorStartedObject, ClientComponentsManager.TheCurrentOperator.DataServiceObject, report.ObjectForNotify, newReportResult);
                            //spawn report result execution
                            string reportResultName = string.Format(Reports.Properties.Resources.ReportStartedOnServer, report.Name);
                            // Selects the ReportResult whose ObjectID equals the first value of
                            // the new key, so the popup view lists only this run.
                            QueryExpression queryExpression = new QueryExpression(typeof(ReportResult), null);
                            queryExpression.AppendCriteria(new CriteriaExpression(CriteriaOperator.None, typeof(ReportResult),
                                                            "ObjectID", QueryOperator.Equals, reportResultId.Values[0]), false);                            

                            // The query object comes from the connection, and its name is the
                            // formatted started-on-server text with the report name.
                            IQuery dataQuert = ClientServerConnection.Instance.CreateObject(typeof(LanneDex.CrossFire.Common.Objects.Query)) as IQuery;
                            dataQuert.QueryExpression = queryExpression;                            
                            dataQuert.Name = reportResultName;
                                                                          
                            //Execute the view executor                
                            if (dataQuert != null)
                            {
                                // The component is looked up by the query's runtime type; clearing
                                // DataObjects first makes the verb act only on this query.
                                IClientComponent component = ClientComponentsManager.GetComponent(dataQuert.GetType());
                                component.DataObjects.Clear();
                                component.DataObjects.Add(dataQuert);
                                // The verb is named by its full type name as a string.
                                component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", EventArgs.Empty);
                            }
                        }
                    }
                }
                return null;
            }

#pragma warning disable 0168
            catch (Exception e)
            {
                // Only e.Message is shown to the user; the full exception text, with any inner
                // exception, goes to the trace when error tracing is on.
                string message = string.Format(LanneDex.CrossFire.Client.ClientComponents.Reports.Properties.Resources.ReportErrRunning, e.Message);
                MessageBox.Show(message, LanneDex.CrossFire.Client.ClientComponents.Reports.Properties.Resources.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                if (_trace.TraceError)
                {
                    Trace.WriteLine(e.ToString() + (e.InnerException == null ? "" : e.InnerException.ToString()));
                }


            }
#pragma warning restore 0168


            return null;
        }

        public bool ShowOnContextMenu
        {
            get
            {
                // True only when exactly one key is selected and its class is not Group; a null
                // key list gives false.
                if (((_component.DataObjectKeys != null) && (_component.DataObjectKeys.Count == 1)))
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

        #region support method

        /// <summary>
        /// Pings the report service; on failure it shows an error and returns false so Execute can
        /// return null at once.
        /// </summary>
        private bool CheckReportService()
        {
            if (!ReportService.Ping())
            {
                MessageBox.Show(Client.ClientComponents.Properties.Resources.ReportServerNotAvailable, Client.ClientComponents.Properties.Resources.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        #endregion
        
        /// <summary>
        /// Static and shared by all instances; StopRunningReportExecutor creates a switch with the
        /// same name, so one trace setting controls both.
        /// </summary>
        static TraceSwitch _trace = new TraceSwitch("Run report executor", "Run report executor Trace switch");
    }
}
