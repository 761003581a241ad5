/*
 * Registers the client component for query objects: it supplies a fresh edit control, adds
 * executors on top of the base set, and builds a view by turning the query into its default
 * dynamic view and hosting that in the dynamic view component's control. When the query can't be
 * found, viewed or resolved, the view property warns or simply yields null, so no control is
 * shown. A private helper writes trace messages only when the class's trace switch allows the
 * requested level.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
using LanneDex.CrossFire.Client.ClientComponents.Maps;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;


namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
    /// <summary>
    /// Static holder for the code base for a Query Component
    /// </summary>
    [ClientComponentAttribute(typeof(Common.Objects.Query), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor", IconResourceName = "Query", ImageResourceName = "QueryforMapsDefault", CategoryLevel = "DataViews")]
    public sealed class QueryClientComponent : PlatformClientComponent
    {
        #region [Private Members]

        /// <summary>
        /// static trace switch
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("QueryComponent", "QueryComponent Trace Switch");

        #endregion
        /// <summary>
        /// Only emits a verbose trace line, and only when the trace switch is set to Verbose.
        /// </summary>
        public QueryClientComponent()
        {
            XFTrace(TraceLevel.Verbose, "In QueryClientComponent constructor");
        }

        [ClientComponentEditUIAttribute]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                // Each read of this property builds a new edit control; nothing is cached.
                return new QueryEditControl();
            }
        }

        /// <summary>
        /// Method to register the client component executors
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base executors are registered first, then the partition-change and
            // show-association executors are added under their menu keys.
            base.RegisterExecutors();

            this.Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());
            this.Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
        }

        [ClientComponentViewUIAttribute]
        public System.Windows.Forms.Control ClientComponentViewUI
        {
            get
            {
                Control ctl = null;

                IQuery query = null;

                // An already loaded data object is preferred; only when it is missing or isn't an
                // IQuery is the first object key looked up through the server connection.
                if (base.DataObjects.Count > 0)
                {
                    query = base.DataObjects[0] as IQuery;
                }

                if (query == null && base.DataObjectKeys.Count > 0)
                {
                    query = ClientServerConnection.Instance.FindObject(base.DataObjectKeys[0] as ObjectKey) as IQuery;
                }

                if (query != null)
                {

                    // Check to see if it is possible to view the dataObject. It might be denied by UDF filter
                    if (!query.CheckNoAccessUdfFileds(true))
                    {
                        MessageBox.Show(Properties.Resources.NoAccessUDFFields, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Returning null here means no view control is opened for the query.
                        return ctl;
                    }

                    // A null result means no invalid properties were found; any other value blocks
                    // the view and is shown to the user alongside the query name.
                    string invalidProperties = query.GetInvalidProperties();

                    if (invalidProperties != null)
                    {
                        string message = string.Format(Properties.Resources.InvalidFieldsInQuery, query.Name, invalidProperties);
                        MessageBox.Show(message, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return ctl;
                    }

                    // The default dynamic view is chosen by the query's name and target type; if
                    // none exists, the property falls through and returns null.
                    Common.Objects.DynamicView view = Common.Objects.DynamicView.GetDefaultDynamicView(query.Name, query.QueryTargetType);

                    // The dynamic view component's view control is reused as the host for the
                    // query's results.
                    DynamicViewControl dynamicViewControl = ClientComponentsManager.GetComponent(typeof(Common.Objects.DynamicView)).ViewUserInterface as DynamicViewControl;

                    if (view != null)
                    {
                        // A saved query is referenced by its ObjectID so the view can resolve it
                        // on the server; a new query has no stored identity yet, so the qualifier
                        // is zeroed and the expression and prompt mode are copied onto the view
                        // and control instead.
                        if (query.State != Common.DataServiceLayer.ObjectState.New)
                        {
                            view.DataQualifier = query.ObjectID;
                        }
                        else
                        {
                            // Don't resolve query from DynamicView on the server
                            view.DataQualifier = 0;
                            view.QueryExpression = query.QueryExpression;
                            dynamicViewControl.QueryPrompt = query.PromptForQuery ? DynamicViewControl.QueryPromptMode.PromptForQuery : DynamicViewControl.QueryPromptMode.DisablePrompt;
                        }
                        view.Name = query.Name;
                        view.PartitionID = query.PartitionID;

                        // The control's Query is read only after DataObject is assigned; if it
                        // comes back null, no control is returned.
                        dynamicViewControl.DataObject = view;

                        IQuery theQuery = dynamicViewControl.Query;

                        if (theQuery != null)
                        {
                            String tooltip = theQuery.Content;

                            ComponentTabInfo tabInfo = new ComponentTabInfo();
                            // The tab's active type is looked up by the query's target type name,
                            // and the tab image is taken from that type's component image list,
                            // staying unset when no component is registered.
                            tabInfo.ActiveType = LanneDex.CrossFire.Common.Core.TypeManager.Instance[query.QueryTargetType];
                            IClientComponent comp = ClientComponentsManager.GetComponent(tabInfo.ActiveType, false);
                            if (comp != null)
                            {
                                tabInfo.TabImage = comp.ImageList.Images[query.QueryTargetType];
                            }
                            tabInfo.TabText = theQuery.Name;
                            tabInfo.TabTooltip = tooltip;

                            // The tab details travel to the hosting UI in the control's Tag as a
                            // one-element object array.
                            dynamicViewControl.Tag = new object[] { tabInfo };

                            ctl = dynamicViewControl;
                        }
                    }
                }

                return ctl;
            }
        }
        #region private methods

        /// <summary>
        /// Maps the level to the matching switch flag; a level with no case, such as
        /// TraceLevel.Off, leaves doTrace false so nothing is written.
        /// </summary>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            bool doTrace = false;

            switch (level)
            {
                case TraceLevel.Info:
                    doTrace = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    doTrace = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    doTrace = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    doTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            if (doTrace)
            {
                StringBuilder message = new StringBuilder();

                // Items are joined with no separator, so passing "Count: " and 3 writes "Count:
                // 3".
                foreach (object item in source)
                {
                    message.Append(item.ToString());
                }

                Trace.WriteLine(message.ToString());
            }
        }

        #endregion

    }

}
