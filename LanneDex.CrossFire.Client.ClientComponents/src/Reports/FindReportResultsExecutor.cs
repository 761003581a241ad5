/*
 * Builds one query over ReportResult objects that matches any of the selected report keys, then
 * hands it to whichever client component is registered for that query's type, which opens it
 * through a popup view verb. ClientComponent must be set before Execute or ShowOnContextMenu is
 * used, since both read its keys without checking the field for null. Execute adds one Or
 * criterion per key, so selecting two reports gives two "ReportID equals" criteria, and a result
 * matches if it belongs to either report. The action is offered when at least one key is selected
 * and the first key is not a group.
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

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// Context-menu action that opens one view listing the results of every selected report.
    /// </summary>
    public class FindReportResultsExecutor : IExecutor
    {
        /// <summary>
        /// Assigned through ClientComponent; its DataObjectKeys are the current selection that
        /// Execute and ShowOnContextMenu read.
        /// </summary>
        private IClientComponent _component;
        #region IExecutor Members

        #region Implementation of IExecutor
        public string DisplayName
        {
            get { return Client.ClientComponents.Properties.Resources.ReportFindResults; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            set
            {
                _component = value;
                // The field is assigned before this check, so passing null still replaces the
                // previous component before the exception is thrown.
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
            try
            {
                // Create expression
                CriteriaExpression[] criteria = new CriteriaExpression[_component.DataObjectKeys.Count];
                // Write index into criteria; each key fills the next slot, so the array ends up
                // full. With no keys the array is empty.
                int criteriaCounter = 0;

                foreach (ObjectKey reportId in _component.DataObjectKeys)
                {
                    // Uses only the first value of each key's identifier.
                    criteria[criteriaCounter++] = new CriteriaExpression(CriteriaOperator.Or, typeof(ReportResult), "ReportID",
                          QueryOperator.Equals, reportId.Values[0]);
                }
                
                QueryExpression queryExpression = new QueryExpression(typeof(ReportResult), criteria);
                // The primary type is given as its full type name, as a string.
                queryExpression.PrimaryObjectType = typeof(ReportResult).FullName;
                queryExpression.DataFetcherType = "LanneDex.CrossFire.Common.Objects.DataQuery";
                
                // The query's name comes from the FindReportResults resource string.
                IQuery dataQuery = LanneDex.CrossFire.Common.Objects.Query.CreateQuery(Client.ClientComponents.Properties.Resources.FindReportResults, queryExpression);
                // The query runs as built, without asking the user for parameters.
                dataQuery.PromptForQuery = false;

                // The lookup is keyed by the runtime type of the created query, not by the IQuery
                // interface.
                IClientComponent component = ClientComponentsManager.GetComponent(dataQuery.GetType());

                // When no component is registered for the query type, nothing is shown.
                if (component != null)
                {
                    // The component's list is not cleared first, unlike in RunReportExecutor.
                    component.DataObjects.Add(dataQuery);
                    //Execute the view executor                
                    component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", null);
                }    
            }
#pragma warning disable 0168
            catch (System.Runtime.Remoting.RemotingException e)
            {
            }
            catch (DataServiceException dse)
            {
            }
#pragma warning restore 0168
            // Returns null whether the view opened, no component was found, or a remoting or
            // data-service error was caught. Any other exception type reaches the caller.
            return null;
        }

        public bool ShowOnContextMenu
        {
            get 
            {
                // Only the first key is checked for being a group; the later keys are not checked.
                if ((_component.DataObjectKeys != null) && (_component.DataObjectKeys.Count >= 1))
                {
                    // The `as` cast gives null if the first item is not an ObjectKey, and reading
                    // ClassType on it would then throw.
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
            get { return false; }
        }

        #endregion
        #endregion

        static TraceSwitch _trace = new TraceSwitch("Find Report Results executor", "Find Report Results executor Trace switch");
    }
}
