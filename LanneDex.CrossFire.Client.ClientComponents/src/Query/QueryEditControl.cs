using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
    /// <summary>
    /// Defines the UI and behavior for the Query client component.
    /// </summary>
    public partial class QueryEditControl : UserControl, IClientComponentControlBuilder,
                                            IClientComponentControlEvents
    {
        #region Data Members

        /// <summary>
        ///  The dataObject for the query control.
        /// </summary>
        private IQuery _dataObject;

        private static TraceSwitch _traceSwitch = new TraceSwitch("QueryComponent", "QueryEdit Trace Switch");
        #endregion

        #region Constructors


        /// <summary>
        ///  Initializes a new instance of the <see cref="QueryEditControl"/> class. 
        /// </summary>
        public QueryEditControl()
        {
            XFTrace(TraceLevel.Verbose, "In QueryEditControl constructor");

            InitializeComponent();
            selectionQueryType.Value = null;
        }

        #endregion

        #region Properties

        #region IClientComponentControlBuilder Members

        /// <summary>
        ///  Gets the help name space.
        /// </summary>
        /// <value>The help name space.</value>
        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }


        /// <summary>
        ///  Gets the help key word.
        /// </summary>
        /// <value>The help key word.</value>
        public string HelpKeyWord
        {
            get
            {
                return "DataViews.chm::/Query.htm";
            }
        }


        /// <summary>
        /// Gets or sets the DataObject to be used when initializing
        /// the UserControl.
        /// </summary>
        /// <value>An object that derives from <see cref="IDataServiceObject"/>.</value>
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }

            set
            {
                XFTrace(TraceLevel.Verbose, "New Query DataObject Set");

                _dataObject = value as IQuery;
                QueryBindingSource.DataSource = value;

                // A query with no fetcher type gets the standard data query fetcher, so the
                // descriptor match below has a type to compare against.
                if (String.IsNullOrEmpty(_dataObject.DataFetcherType))
                {
                    _dataObject.DataFetcherType = "LanneDex.CrossFire.Common.Objects.DataQuery";
                }

                if (!String.IsNullOrEmpty(_dataObject.QueryTargetType))
                {
                    // A query that already has a target type keeps it; the type box becomes read
                    // only and shows the translated type name.
                    selectionQueryType.ReadOnly = true; //IF it's a persistent query, we barely show the type as read only
                    Type queryTargetType = TypeManager.Instance[_dataObject.QueryTargetType];

                    //Standard query only allows base descriptors
                    selectionQueryType.Text = CoreUtilities.GetTranslatedStringFromResourceId(queryTargetType, queryTargetType.Name);

                    using (IDataFetcher dataService = new DataQueryService())
                    {
                        ICollection<DataDescriptor> descriptors = dataService.CreateDescriptors(queryTargetType);

                        // The variant can be changed only on a query in the Modified state and
                        // only when more than one descriptor exists; in any other state the choice
                        // shown is fixed.
                        if (_dataObject.State == ObjectState.Modified)
                        {
                            comboBoxSubType.Enabled = descriptors.Count > 1;
                            labelSubType.Enabled = descriptors.Count > 1;
                        }
                        else
                        {
                            comboBoxSubType.Enabled = false;
                            labelSubType.Enabled = false;
                        }

                        comboBoxSubType.Items.Clear();

                        LabeledItem selectedDescriptor = null;
                        DataFetcherReference currentFetcher = new DataFetcherReference(_dataObject.QueryTargetType, _dataObject.DataFetcherType, _dataObject.DataFetcherTag);

                        // The default descriptor is inserted at index 0 and all others appended,
                        // so the default always comes first whatever order CreateDescriptors
                        // returns.
                        foreach (DataDescriptor descriptor in descriptors)
                        {
                            LabeledItem li = new LabeledItem(dataService.GetFetcherLabel(descriptor), descriptor);
                            if (descriptor.IsDefaultDescriptor())
                            {
                                comboBoxSubType.Items.Insert(0, li);
                            }
                            else
                            {
                                comboBoxSubType.Items.Add(li);
                            }

                            // If no descriptor matches the stored type, fetcher and tag,
                            // selectedDescriptor stays null and the combo box shows no selection.
                            if (DataFetcherReference.Equals(currentFetcher, descriptor))
                            {
                                selectedDescriptor = li;
                            }
                        }
                        comboBoxSubType.SelectedItem = selectedDescriptor;
                    }
                }
                else
                {
                    // A query without a target type resets the criteria control and leaves the
                    // type box editable, so the user must pick a type first.
                    controlQueryCriteria.XmlEncodedQuery = null;
                    controlQueryCriteria.Query = null;
                    controlQueryCriteria.QueryType = null;
                    selectionQueryType.Value = null;
                    selectionQueryType.Text = "";
                    selectionQueryType.ReadOnly = false;
                }
            }
        }


        /// <summary>
        ///  Gets the error provider.
        /// </summary>
        /// <value>The error provider.</value>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return QueryErrorProvider;
            }
        }


        /// <summary>
        ///  Gets the binding source.
        /// </summary>
        /// <value>The binding source.</value>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return QueryBindingSource;
            }
        }


        /// <summary>
        ///  Gets the help provider.
        /// </summary>
        /// <value>The help provider.</value>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return QueryHelpProvider;
            }
        }


        /// <summary>
        ///  Gets the tool tip.
        /// </summary>
        /// <value>The tool tip.</value>
        public ToolTip ComponentToolTip
        {
            get
            {
                return QueryToolTip;
            }
        }

        #endregion

        #region IClientComponentControlEvents Members

        /// <summary>
        ///  Gets the behavior.
        /// </summary>
        /// <value>The behavior.</value>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = true;
                behavior.ShowDefaultControls = true;
                behavior.ShowToolBar = true;
                behavior.ShowSaveAndNew = false;
                behavior.PartitionEnabled = true;
                behavior.ShowCreateCopy = true;
                return behavior;
            }
        }

        #endregion

        #endregion

        #region Delegates

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Handle the object save event. And tells the edit operation 
        /// can continue after the form and client component has been validated.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Event arguments.</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
            
        }

        /// <summary>
        /// Handles the object save event. And tells the edit operation 
        /// that the form and client component must be validated before
        /// any further action can be taken.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Event arguments.</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // clear general error
            ComponentErrorProvider.Clear();

            // Both criteria checks must pass before anything is written back to the query; on
            // failure the save is cancelled and the General tab is shown, so the user lands on the
            // criteria that failed.
            if (!controlQueryCriteria.ValidateQueryPrimaryandSubType()
                || !controlQueryCriteria.ValidateQuery())
            {
                // The handler may be called with null args, so every cancel is guarded; with null
                // args the checks still run and the method still returns early, but nothing is
                // cancelled.
                if (null != args)
                {
                    //Cancel the save
                    args.CancelArgs.Cancel = true;
                }

                tabControl.SelectedTab = tabControl.TabPages[0];
                return;
            }

            // The timeout is accepted only in the inclusive range 0 to 60; 0 is what the
            // default-timeout option writes, so 0 is always valid and 61 or -1 cancels the save
            // and opens the Advanced tab.
            if (_dataObject.QueryTimeout > 60 || _dataObject.QueryTimeout < 0)
            {
                if (null != args)
                {
                    //cancel save
                    args.CancelArgs.Cancel = true;
                }
                QueryErrorProvider.SetError(textBoxQueryTimeout, Resources.InvalidQueryTimeout);
                tabControl.SelectedTab = tabControl.TabPages[1];
                return;
            }

            //Ask the control to generate the query expression
            _dataObject.QueryExpression = controlQueryCriteria.QueryExpression;

            //do not allow to save from UC which has fields with no view access         
             if (!_dataObject.CheckNoAccessUdfFileds(false))
             {
                MessageBox.Show(Resources.NoAccessUDFFields, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (null != args)
                {
                    //Cancel the save
                    args.CancelArgs.Cancel = true;
                }
                return;
             }

            string invalidFields = _dataObject.GetInvalidProperties();
            if (null != invalidFields)
            {
                string message =
                                String.Format(
                                               Resources.InvalidFieldsInQuery,
                                               _dataObject.Name,
                                               invalidFields);
                MessageBox.Show(message, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                if (null != args)
                {
                    //Cancel the save
                    args.CancelArgs.Cancel = true;
                }
                return;
            }
            IOperator currentOperator = ClientComponentsManager.TheCurrentOperator.DataServiceObject;
            // The last modifier is recorded only when every check above has passed; any early
            // return leaves the previous value untouched.
            _dataObject.LastModifiedByID = currentOperator.ObjectID;
        }

        /// <summary>
        /// Handles the cancel event. Nothing needs to be done here.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Event arguments.</param>
        public void Canceled(object sender, EventArgs args)
        {
        }
        #endregion

        #endregion

        #region Utilities
        #region Tracing

        /// <summary>
        /// Traces the specified message to indicate what point in execution the 
        /// method has reached using the tracing setting specified.
        /// Example of how to use it:
        /// TraceMessageFormat(TraceLevel.Verbose, "Entering", LocalDate.HasValue, LocalDate);
        /// </summary>
        /// <param name="level">Set the trace level for this trace</param>
        /// <param name="format">A <see cref="String"/> object containing format items.</param>
        /// <param name="args">An <see cref="Array"/> of objects to write using format.</param>
        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool display = false;
            switch (level)
            {
                case TraceLevel.Info: display = _traceSwitch.TraceInfo; break;
                case TraceLevel.Warning: display = _traceSwitch.TraceWarning; break;
                case TraceLevel.Error: display = _traceSwitch.TraceError; break;
                case TraceLevel.Verbose: display = _traceSwitch.TraceVerbose; break;
            }

            if (display)
            {
                // The invariant culture keeps trace output the same whatever culture the client
                // runs under.
                string message = String.Format(CultureInfo.InvariantCulture, format, args);
                Trace.WriteLine(message);
            }
        }

        /// <summary>
        /// Traces the specified message parts to indicate what point in execution the 
        /// method has reached, using the tracing setting specified.
        /// </summary>
        /// <param name="level">The trace level to use for this trace.</param>
        /// <param name="source">The object(s) to output.</param>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            bool display = false;
            switch (level)
            {
                case TraceLevel.Info: display = _traceSwitch.TraceInfo; break;
                case TraceLevel.Warning: display = _traceSwitch.TraceWarning; break;
                case TraceLevel.Error: display = _traceSwitch.TraceError; break;
                case TraceLevel.Verbose: display = _traceSwitch.TraceVerbose; break;
            }

            if (display)
            {
                //build string to print
                StringBuilder builder = new StringBuilder();

                foreach (object part in source)
                {
                    // Every part is converted with ToString, so a null part would throw while
                    // tracing is enabled.
                    builder.Append(part.ToString());
                }

                Trace.WriteLine(builder.ToString());
            }
        }
        #endregion

        #endregion

        #region Overrides

        /// <summary>
        /// Overrides the OnInvalidated method of <see cref="Control"/> without raising
        /// the Invalidated event.
        /// </summary>
        /// <param name="e">An <see cref="InvalidateEventArgs"/> object that contains the event data.</param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        #endregion

        private void selectionQueryType_AcceptHandler(object sender, EventArgs e)
        {
            ObjectKey newTargetType = null;
            if (selectionQueryType.SelectedCount > 0)
            {
                newTargetType = selectionQueryType.SelectedList[0].Tag as ObjectKey;
            }
            // Changing the type with existing criteria asks for confirmation, because criteria
            // written for one type cannot apply to another; clearing the selection counts as a
            // change.
            if (controlQueryCriteria.QueryType != null && !controlQueryCriteria.IsEmpty)              
            {
                if (newTargetType == null || controlQueryCriteria.QueryType != newTargetType.ClassType)
                {
                    MessageBoxOptions options = MessageBoxOptions.RightAlign;
                    // Message boxes are right aligned, and right-to-left reading is added when the
                    // parent control reads right to left.
                    if (Parent.RightToLeft == RightToLeft.Yes)
                    {
                        options |= MessageBoxOptions.RtlReading;
                    }
                    DialogResult result =
                        MessageBox.Show(Resources.QryRemoveCriteria, Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, options);
                    if (result == DialogResult.No)
                    {
                        // On No only the displayed text is restored; the query target type and the
                        // criteria are left as they were.
                        this.selectionQueryType.Text = controlQueryCriteria.QueryType.Name;//revert to old type
                        return;
                    }
                }
            }

            // With no type selected the variant list is emptied and disabled and the query target
            // type is not changed.
            if (newTargetType == null)
            {
                controlQueryCriteria.QueryType = null;
                comboBoxSubType.Items.Clear();
                comboBoxSubType.Enabled = false;
                return;
            }

            _dataObject.QueryTargetType = newTargetType.ClassType.FullName;

            //Standard query only allows base descriptors
            DataQueryService dataService = new DataQueryService();
            ICollection<DataDescriptor> descriptors = dataService.CreateDescriptors(newTargetType.ClassType);
            if (_dataObject.State == ObjectState.Modified)
            {
                labelSubType.Enabled = descriptors.Count > 1;
                comboBoxSubType.Enabled = descriptors.Count > 1;
            }
            else
            {
                comboBoxSubType.Enabled = false;
                labelSubType.Enabled = false;
            }

            comboBoxSubType.Items.Clear();
            foreach (DataDescriptor descriptor in descriptors)
            {
                LabeledItem li = new LabeledItem(dataService.GetFetcherLabel(descriptor), descriptor);
                if (descriptor.IsDefaultDescriptor())
                {
                    comboBoxSubType.Items.Insert(0, li);
                }
                else
                {
                    comboBoxSubType.Items.Add(li);
                }
            }

            // Selecting index 0 raises comboBoxSubType_SelectedIndexChanged, which stores the
            // default variant and hands the query to the criteria control; the list is assumed to
            // hold at least one descriptor.
            comboBoxSubType.SelectedIndex = 0; //this invokes comboBoxSubType_SelectedIndexChanged
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboBoxSubType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void comboBoxSubType_SelectedIndexChanged(object sender, EventArgs e)
        {
            LabeledItem li = comboBoxSubType.SelectedItem as LabeledItem;
            if (null != li)
            {
                DataDescriptor descriptor = li.ItemData as DataDescriptor;

                //if the selection is different from the current settings clear the query criteria
                bool clearSelectedColumns = false;
                // A different fetcher type always invalidates the criteria, since the columns they
                // refer to belong to the previous data source variant.
                if (descriptor.DataFetcherType != _dataObject.DataFetcherType)
                {
                    clearSelectedColumns = true;
                }
                else if (descriptor.DataFetcherTag as String != _dataObject.DataFetcherTag)
                {
                    //allow for the null, empty, empty and null etc cases.
                    if (!String.IsNullOrEmpty(descriptor.DataFetcherTag as String)
                        || !String.IsNullOrEmpty(_dataObject.DataFetcherTag))
                    {
                        clearSelectedColumns = true;
                    }
                }

                _dataObject.DataFetcherType = descriptor.DataFetcherType;
                _dataObject.DataFetcherTag = descriptor.DataFetcherTag as String;

                if (clearSelectedColumns)
                {
                    // Criteria are cleared only after the new fetcher type and tag are stored, so
                    // the query handed to the criteria control below is already consistent with
                    // the new variant.
                    _dataObject.EncodedCriteria = null;
                }

                controlQueryCriteria.Query = _dataObject;

                IQuery query = controlQueryCriteria.Query;

                if (null != query)
                {
                    QueryExpression queryExpression = query.QueryExpression;
                    Type type = TypeManager.Instance[query.QueryTargetType];

                    if (null != queryExpression)
                    {
                        CriteriaExpression[] criteriaBox = queryExpression.Criteria;
                        //do not allow to save from UC which has fields with no view access

                        if (!query.CheckNoAccessUdfFileds(false))
                        {
                            MessageBox.Show(Resources.NoAccessUDFFields, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Throwing here stops the selection change after the warning has been
                            // shown; the fetcher type and tag have already been written to the
                            // query at this point.
                            throw new ArgumentException(Resources.NoAccessUDFFields);
                        }

                        // Unlike the save path, invalid fields here only produce a warning and the
                        // new variant stays selected.
                        string invalidFields = query.GetInvalidProperties();
                        if (null != invalidFields)
                        {
                            string messageFormat =
                                String.Format(
                                               Resources.InvalidFieldsInQuery,
                                               type.Name,
                                               invalidFields);
                            MessageBox.Show(messageFormat, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the text to the set default time out quey.
        /// </summary>
        private void SetOverridText()
        {
            // The default timeout is stored as 0 in both the text box and the query, which is the
            // value the timeout range check and the tab handler treat as the default.
            if (radioButtonUseCustomTimeout.Checked)
            {
                textBoxQueryTimeout.Enabled = true;
            }
            else
            {
                textBoxQueryTimeout.Text = "0";
                textBoxQueryTimeout.Enabled = false;
                _dataObject.QueryTimeout = 0;
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, so it runs for the button being checked and for
        /// the one being cleared; SetOverridText reads only the custom button, so the result is the
        /// same either way.
        /// </summary>
        private void radioButtonUseDefaultTimeout_CheckedChanged(object sender, EventArgs e)
        {
            SetOverridText();
        }

        /// <summary>
        /// Selects the default or custom timeout option when the advanced page is shown.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex == 1)//advanced
            {
                // The text "0" selects the default option; any other text, including an empty box,
                // selects the custom option and enables the box.
                if (textBoxQueryTimeout.Text == "0")//The default time out
                {
                    radioButtonUseDefaultTimeout.Checked = true;
                }
                else
                {
                    radioButtonUseCustomTimeout.Checked = true;
                    textBoxQueryTimeout.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Selects the default timeout option when the timeout text is 0.
        /// </summary>
        private void textBoxQueryTimeout_TextChanged(object sender, EventArgs e)
        {
            // Typing 0 switches to the default option, which through SetOverridText disables the
            // box and stores 0 in the query.
            if (textBoxQueryTimeout.Text == "0")
            {
                radioButtonUseDefaultTimeout.Checked = true;
            }

        }

    }
}
