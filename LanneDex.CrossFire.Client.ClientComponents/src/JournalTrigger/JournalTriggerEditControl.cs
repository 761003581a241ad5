/*
 * Edits a journal trigger in a WinForms form. A binding source links the event, schedule, time
 * zone, minimum activations interval and evaluation order to the trigger. The trigger's query is
 * edited in one of two editors, and two radio buttons choose which one is shown. Setting
 * DataObject loads the trigger, picks the editor from ConfigurationType and decodes the stored XML
 * criteria into that editor. Saving checks the required keys and the active query, encodes that
 * editor's expression back into XmlEncodedCriteria and records the current operator. It either
 * throws or sets args.CancelArgs.Cancel when a check fails.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.JournalTrigger
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Client.ClientComponents.Logs;
    using LanneDex.CrossFire.Client.ClientComponents.Properties;
    using LanneDex.CrossFire.Client.ClientComponents.Query;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using JournalTriggerConfigurationMode = LanneDex.CrossFire.Common.ObjectDefinitions.JournalTriggerConfigurationMode;

    /// <summary>
    /// Edit form definition
    /// </summary>
    public class JournalTriggerEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Shared by every instance. Its level comes from the application's configured switch named
        /// "JournalTriggerComponent", and XFTrace and XFFormattedTrace write only when that level
        /// permits the message.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("JournalTriggerComponent", "JournalTriggerEdit Trace Switch");

        /// <summary>
        /// The data object.
        /// </summary>
        private JournalTrigger _dataObject;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider formErrorProvider;
        private System.Windows.Forms.HelpProvider formHelpProvider;
        private System.Windows.Forms.ToolTip formToolTip;
        private System.Windows.Forms.BindingSource editorBindingSource;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage GeneralPage;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxAdvanced;
        /// <summary>
        /// Advanced editor. It shares groupBoxAdvanced with controlJournalQuery, and the radio
        /// button handlers make only one of the two visible.
        /// </summary>
        private QueryControl controlQueryCriteria;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Panel panelType;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Bound to EvaluationOrder, but the setter and Saving also copy the value by hand. Its
        /// range runs from int.MinValue to 200, so the int cast in Saving cannot overflow.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown dropDownEvaluationOrder;
        private System.Windows.Forms.Label labelPriority;
        /// <summary>
        /// Simple editor. Saving wraps its MessageTypeQueryExpression in a single
        /// "JournalQueryAssistant" criterion.
        /// </summary>
        private JournalQueryAssistantControl controlJournalQuery;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonAdvancedQuery;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonSimpleQuery;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private SelectionControl selectionTargetEvent;
        private SelectionControl selectionTimeZone;
        private SelectionControl selectionSchedule;
        /// <summary>
        /// Bound to MinActivationsInterval, with a maximum of 99. Saving asks for confirmation when
        /// the value is 0.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown dropDownMinActivationsInterval;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;

        /// <summary>
        /// Grid cached from inside controlQueryCriteria by ShowError. It is null until the first
        /// validation error is shown, and ClearErrors uses it to wipe earlier row errors.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewCriteria;

        /// <summary>
        /// Initializes a new instance of the <see cref="JournalTriggerEditControl"/> class.
        /// </summary>
        public JournalTriggerEditControl()
        {
            // The trace switch is static, so tracing works here before any control exists.
            XFTrace(TraceLevel.Verbose, "In JournalTriggerEditControl constructor");

            // Creates the child controls and data bindings. It must run first because the next two
            // lines dereference controlQueryCriteria.
            this.InitializeComponent();

            // The advanced editor builds queries over JournalLogBase, the same type the simple
            // path uses when encoding, so criteria from either editor decode against one type.
            this.controlQueryCriteria.QueryType = typeof(JournalLogBase);
            // Lets the advanced editor hold an empty expression.
            this.controlQueryCriteria.AllowEmptyExpression = true;
        }

        /// <summary>
        /// Gets the help name space.
        /// </summary>
        /// <value>
        /// The help name space.
        /// </value>
        public string HelpNameSpace
        {
            // Help file path relative to the application, paired with HelpKeyWord, which names the
            // topic inside it.
            get { return "help\\MainHelp.chm"; }
        }

        /// <summary>
        /// Gets the help key word.
        /// </summary>
        /// <value>
        /// The help key word.
        /// </value>
        public string HelpKeyWord
        {
            get { return "Configuration.chm::/Journal_Triggers.htm"; }
        }

        #region  IClientComponentControlBuilder Members

        /// <summary>
        /// Gets or sets the data object.
        /// </summary>
        /// <value>
        /// The data object.
        /// </value>
        public IDataServiceObject DataObject
        {
            get
            {
                return this._dataObject;
            }

            set
            {
                XFTrace(TraceLevel.Verbose, "New Journal Event DataObject Set");
                // The 'as' cast leaves _dataObject null for a value of any other type. The binding
                // source still receives the value, but the mode and criteria loading below is
                // skipped.
                this._dataObject = value as JournalTrigger;
                // Pushes the trigger's properties into every bound control: event, schedule, time
                // zone, minimum interval and evaluation order.
                this.editorBindingSource.DataSource = value;

                if (this._dataObject != null)
                {
                    this.dropDownEvaluationOrder.Value = this._dataObject.EvaluationOrder;

                    // Changing Checked raises CheckedChanged when the value actually changes.
                    // Checking Advanced therefore runs radioButtonAdvancedQuery_CheckedChanged,
                    // which fills the advanced editor from the assistant, so the stored criteria
                    // must be assigned after it to win.
                    if (this._dataObject.ConfigurationType == JournalTriggerConfigurationMode.Advanced)
                    {
                        this.radioButtonSimpleQuery.Checked = false;
                        this.radioButtonAdvancedQuery.Checked = true;
                        this.controlQueryCriteria.XmlEncodedQuery = this._dataObject.XmlEncodedCriteria;
                    }
                    else
                    {
                        // Checking Simple runs radioButtonSimpleQuery_CheckedChanged, which sets
                        // the advanced editor's query to null and the mode to Simple before the
                        // assistant is reloaded below.
                        this.radioButtonSimpleQuery.Checked = true;
                        this.radioButtonAdvancedQuery.Checked = false;
                        // Resets the assistant first, so a trigger whose criteria hold no
                        // assistant entry does not keep the previous trigger's selection.
                        this.controlJournalQuery.ClearForm();

                        // Decode xml criteria to set the simple query tab
                        QueryExpression journalQuery = QueryExpression.XmlDecode(this._dataObject.XmlEncodedCriteria);

                        if (journalQuery != null)
                        {
                            // Looks for the criterion Saving writes in simple mode; other
                            // top-level criteria are ignored. If it is missing, or its operand is
                            // another type, the assistant stays cleared.
                            CriteriaExpression assistantCriteria = journalQuery.Criteria.FirstOrDefault(item => item.FieldName == "JournalQueryAssistant");

                            if (assistantCriteria != null && assistantCriteria.Operand is MessageTypeQueryExpression)
                            {
                                this.controlJournalQuery.SetExpression(assistantCriteria.Operand as MessageTypeQueryExpression);
                            }
                        }
                        else
                        {
                            // Decoding gave no expression, so the assistant is explicitly reset to
                            // none.
                            this.controlJournalQuery.SetExpression(null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the component error provider.
        /// </summary>
        /// <value>
        /// The component error provider.
        /// </value>
        public ErrorProvider ComponentErrorProvider 
        { 
            get 
            { 
                return this.formErrorProvider; 
            } 
        }

        /// <summary>
        /// Gets the component binding source.
        /// </summary>
        /// <value>
        /// The component binding source.
        /// </value>
        public BindingSource ComponentBindingSource 
        { 
            get 
            { 
                return this.editorBindingSource; 
            } 
        }

        /// <summary>
        /// Gets the component help provider.
        /// </summary>
        /// <value>
        /// The component help provider.
        /// </value>
        public HelpProvider ComponentHelpProvider 
        { 
            get 
            { 
                return this.formHelpProvider; 
            } 
        }

        /// <summary>
        /// Gets the component tool tip.
        /// </summary>
        /// <value>
        /// The component tool tip.
        /// </value>
        public ToolTip ComponentToolTip 
        { 
            get 
            { 
                return this.formToolTip; 
            } 
        }

        /// <summary>
        /// Gets the form behavior of this <see cref="JournalTriggerEditControl"/>.
        /// </summary>
        /// <value>
        /// The form behavior.
        /// </value>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new object is built on each read, so changing it has no effect on the form.
                // Save-and-new is hidden, while create-copy and partitioning are on.
                ClientComponentFormBehavior toReturn = new ClientComponentFormBehavior();

                toReturn.Sizable = true;
                toReturn.ShowDefaultControls = true;
                toReturn.ShowToolBar = true;
                toReturn.ShowSaveAndNew = false;
                toReturn.PartitionEnabled = true;
                toReturn.ShowCreateCopy = true;

                return toReturn;
            }
        }

        /// <summary>
        /// Saved this instance.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The args.</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Saving this instance.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The args.</param>
        /// <exception cref="System.ArgumentException">JournalTrigger journal Event default</exception>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Clears messages left on the error provider by an earlier save attempt.
            this.ComponentErrorProvider.Clear();
            // A missing event stops the save by throwing after the warning, rather than through
            // CancelArgs. The exception propagates to whoever raised Saving.
            if (this._dataObject.EventKey == null)
            {
                MessageBox.Show(
                            Resources.JournalTriggeEmptyEvent,
                            Resources.Warning,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                throw new ArgumentException(Resources.JournalTriggeEmptyEvent);
            }

            // A schedule is also required. It reuses the empty-event message and the same throw
            // path.
            if (this._dataObject.ScheduleKey == null)
            {
                MessageBox.Show(
                            Resources.JournalTriggeEmptyEvent,
                            Resources.Warning,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                throw new ArgumentException(Resources.JournalTriggeEmptyEvent);
            }

            // With no time zone selected, TimeZoneID is forced to 0.
            if (this._dataObject.TimeZoneKey == null)
            {
                this._dataObject.TimeZoneID = 0;
            }

            // Copies the spinner value; the decimal-to-int cast drops any fraction.
            this._dataObject.EvaluationOrder = (int)this.dropDownEvaluationOrder.Value;

            // Each advanced-mode check cancels and returns before XmlEncodedCriteria is touched,
            // so the object keeps whatever criteria it held before.
            if (this.radioButtonAdvancedQuery.Checked)
            {
                if (!this.controlQueryCriteria.ValidateQuery())
                {
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // Rejects criteria that name a field but leave its value empty, and marks the
                // offending grid row.
                if (!this.validateIgnoredFieldsInQueryControl())
                {
                    args.CancelArgs.Cancel = true;
                    return;
                }

                this._dataObject.ConfigurationType = JournalTriggerConfigurationMode.Advanced;
                this._dataObject.XmlEncodedCriteria = this.controlQueryCriteria.XmlEncodedQuery;
            }
            else
            {
                // Builds the shape the DataObject setter looks for: one criterion on the
                // "JournalQueryAssistant" field with Contains and the assistant's expression as
                // operand. That shape is what lets a saved simple trigger reload into the
                // assistant.
                this._dataObject.ConfigurationType = JournalTriggerConfigurationMode.Simple;
                QueryExpression expression = new QueryExpression(typeof(JournalLogBase), null);
                expression.AppendCriteria(
                    new CriteriaExpression(
                        CriteriaOperator.None,
                        typeof(JournalLogBase),
                        "JournalQueryAssistant",
                        QueryOperator.Contains,
                        this.controlJournalQuery.GetExpression()),
                    false);
                this._dataObject.XmlEncodedCriteria = QueryExpression.XmlEncode(expression);
            }

            // The dialog is shown only when the interval is 0, because && short-circuits. OK
            // continues the save and Cancel cancels it. By this point the criteria and mode have
            // already been written to the object.
            if (this._dataObject.MinActivationsInterval == 0 
                && MessageBox.Show(
                    Resources.JournalTriggerMinActivationZero, 
                    Resources.Warning, 
                    MessageBoxButtons.OKCancel, 
                    MessageBoxIcon.Warning) 
                == DialogResult.Cancel)
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            // Get the current operator object
            IOperator op = ClientComponentsManager.TheCurrentOperator.DataServiceObject;
            // Reached only when no check failed. The current operator's ObjectID becomes
            // LastModifiedByID.
            this._dataObject.LastModifiedByID = op.ObjectID;
        }

        /// <summary>
        /// Validates the fields ignored in query control.
        /// </summary>
        /// <returns>returns false if some field has an empty value, else true.</returns>
        private bool validateIgnoredFieldsInQueryControl()
        {
            CriteriaExpression criteria = null;
            bool result = true;
            string errorMsg = string.Empty;
            QueryExpression queryExpression = this.controlQueryCriteria.QueryExpression;
            CriteriaExpression[] criteriaNodes = queryExpression.Criteria;

            // Walks the top-level criteria in order and stops at the first one with a field name
            // but a null operand. The criterion's index is used as the grid row index. For
            // example, criteria [Severity=2, Source=null] fail at nodeCount 1, and row 1 gets the
            // error. An empty criteria array returns true.
            for (int nodeCount = 0; nodeCount < criteriaNodes.Length; nodeCount++)
            {
                criteria = criteriaNodes[nodeCount];

                if (!string.IsNullOrEmpty(criteria.FieldName) && criteria.Operand == null)
                {
                    result = false;
                    errorMsg = Resources.ValidateQueryEmptyValueNoPrompt;
                }

                // result only turns false in the branch above, so this returns at the first
                // failing node.
                if (!result)
                {
                    this.ShowError(nodeCount, errorMsg);
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// This will clear errors from all datagridview rows
        /// </summary>
        private void ClearErrors()
        {
            // Null until ShowError has found the grid at least once.
            if (this._dataGridViewCriteria != null)
            {
                this._dataGridViewCriteria.TopLeftHeaderCell.ErrorText = string.Empty;
                foreach (DataGridViewRow row in this._dataGridViewCriteria.Rows)
                {
                    row.ErrorText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Shows the error in the Grid.
        /// </summary>
        /// <param name="rowIndex">Index of the row.</param>
        /// <param name="message">The message.</param>
        private void ShowError(int rowIndex, string message)
        {
            // Clears errors on the grid cached by a previous call before searching again. On the
            // first call nothing is cached, so nothing is cleared.
            this.ClearErrors();

            // Searches recursively by control name inside the advanced editor. If several controls
            // match, the last DataGridView found is kept. If none matches, the grid cached earlier
            // stays in use.
            Control[] controlFound =
                this.controlQueryCriteria.Controls.Find("dataGridViewCriteria", true);
            if (controlFound.GetLength(0) > 0)
            {
                foreach (Control c in controlFound)
                {
                    if (c is LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)
                    {
                        this._dataGridViewCriteria = c as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
                    }
                }
            }

            if (this._dataGridViewCriteria != null)
            {
                this._dataGridViewCriteria.Rows[rowIndex].ErrorText = message;
                // Moves focus to the grid so the row error icon is next to where the user is
                // working.
                this._dataGridViewCriteria.Focus();
            }
        }

        /// <summary>
        /// Gets the simple criteria string.
        /// </summary>
        /// <returns></returns>
        public string GetSimpleCriteriaString()
        {
            // Create simple query expression and return
            string returnString = null;
            // The assistant's current expression. It is read again below when the expression is
            // wrapped.
            MessageTypeQueryExpression expression = this.controlJournalQuery.GetExpression();

            // This type name is the base journal log type, which the code treats as "no specific
            // message type". In that case null is returned, so the advanced editor starts empty.
            if (expression.MessageTypeName == "LanneDex.CrossFire.Common.Shared.JournalLogTypeBase")
            {
                returnString = null;
            }
            else
            {
                QueryExpression queryExpression = new QueryExpression(
                    typeof(JournalLogBase), null);
                queryExpression.AppendCriteria(
                    new CriteriaExpression(
                        CriteriaOperator.None,
                        typeof(JournalLogBase),
                        "JournalQueryAssistant",
                        QueryOperator.Contains,
                        this.controlJournalQuery.GetExpression()),
                    false);

                // Same encoding as the simple branch of Saving, so switching to advanced shows the
                // query that would have been saved.
                returnString = QueryExpression.XmlEncode(queryExpression);
            }

            return returnString;
        }

        /// <summary>
        /// Gets the advanced criteria string.
        /// </summary>
        /// <returns>advanced criteria string</returns>
        public string GetAdvancedCriteriaString()
        {
            string returnString = null;
            // Returns the advanced editor's XML as is, without the validation Saving applies.
            returnString = this.controlQueryCriteria.XmlEncodedQuery;

            return returnString;
        }

        #endregion

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Canceled this instance.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The args.</param>
        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Handles invalidation; the <see cref="E:Control.Invalidated"/> event is not raised.
        /// </summary>
        /// <param name="e">An <see cref="T:System.Windows.Forms.InvalidateEventArgs"/> that contains the event data. </param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Output a trace message.
        /// </summary>
        /// <remarks>
        /// If you want to change the level at which this message appears change
        /// the value you pass into the Level parameter of this method by one
        /// level. ie. Change verbose to information or info to warning etc.
        /// </remarks>
        /// <param name="level">The message level.</param>
        /// <param name="format">The message.</param>
        /// <param name="args">The message parameters</param>
        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool traceOn = false;

            // Maps the requested level to the matching switch property. TraceLevel.Off matches no
            // case, so traceOn stays false and nothing is written.
            switch (level)
            {
                case TraceLevel.Info:
                    traceOn = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceOn = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceOn = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceOn = _traceSwitch.TraceVerbose;
                    break;
            }

            if (traceOn)
            {
                // Formats with the invariant culture, so numbers and dates in trace output do not
                // vary with the user's locale.
                string traceMessage = string.Format(CultureInfo.InvariantCulture, format, args);
                Trace.WriteLine(traceMessage);
            }
        }

        /// <summary>
        /// Write a trace message.
        /// </summary>
        /// <param name="level">The message level.</param>
        /// <param name="source">The source of the message.</param>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            bool traceOn = false;

            // Same level gating as XFFormattedTrace.
            switch (level)
            {
                case TraceLevel.Info:
                    traceOn = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceOn = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceOn = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceOn = _traceSwitch.TraceVerbose;
                    break;
            }

            if (traceOn)
            {
                StringBuilder traceMessage = new StringBuilder();
                // Concatenates each argument's ToString with no separator. For example,
                // XFTrace(TraceLevel.Verbose, "Key ", 5) writes "Key 5" when the switch is at
                // Verbose.
                foreach (object target in source)
                {
                    traceMessage.Append(target.ToString());
                }

                Trace.WriteLine(traceMessage.ToString());
            }
        }

        private void selectionQueryType_AcceptHandler(object sender, EventArgs e)
        {
        }

        private void comboBoxSubType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void SetOverridText()
        {
        }

        private void radioButtonUseDefaultTimeout_CheckedChanged(object sender, EventArgs e)
        {
            // SetOverridText has an empty body, so this call changes nothing.
            this.SetOverridText();
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void textBoxQueryTimeout_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selecting simple mode shows the assistant, sets the trigger's mode at once and discards
        /// the advanced editor's query. Returning to advanced does not restore that query; it is
        /// rebuilt from the assistant instead.
        /// </summary>
        private void radioButtonSimpleQuery_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonSimpleQuery.Checked)
            {
                this.controlJournalQuery.Visible = true;
                this.controlQueryCriteria.Visible = false;
                this._dataObject.ConfigurationType = JournalTriggerConfigurationMode.Simple;
                this.controlQueryCriteria.XmlEncodedQuery = null;
            }
        }

        /// <summary>
        /// Selecting advanced mode carries the assistant's selection into the advanced editor as
        /// encoded XML and then clears the assistant. The query thus moves in one direction only,
        /// from simple to advanced.
        /// </summary>
        private void radioButtonAdvancedQuery_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonAdvancedQuery.Checked)
            {
                this.controlJournalQuery.Visible = false;
                this.controlQueryCriteria.Visible = true;
                this._dataObject.ConfigurationType = JournalTriggerConfigurationMode.Advanced;
                // GetSimpleCriteriaString returns null for the base message type, which leaves the
                // advanced editor empty.
                this.controlQueryCriteria.XmlEncodedQuery = this.GetSimpleCriteriaString();
                this.controlJournalQuery.ClearExpression();
            }
        }

        private void selectionTargetEvent_Load(object sender, EventArgs e)
        {
        }

        private void label11_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container holds the components created with it: the error provider, the binding
            // source and the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalTriggerEditControl));
            this.formErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.formHelpProvider = new System.Windows.Forms.HelpProvider();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.groupBoxAdvanced = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.controlJournalQuery = new LanneDex.CrossFire.Client.ClientComponents.Logs.JournalQueryAssistantControl();
            this.controlQueryCriteria = new LanneDex.CrossFire.Client.ClientComponents.Query.QueryControl();
            this.panelType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dropDownMinActivationsInterval = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.editorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.selectionTimeZone = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selectionSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selectionTargetEvent = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButtonAdvancedQuery = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonSimpleQuery = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.dropDownEvaluationOrder = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.labelPriority = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.formErrorProvider)).BeginInit();
            this.GeneralPage.SuspendLayout();
            this.groupBoxAdvanced.SuspendLayout();
            this.panelType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownMinActivationsInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownEvaluationOrder)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // formErrorProvider
            // 
            this.formErrorProvider.ContainerControl = this;
            // 
            // GeneralPage
            // 
            this.GeneralPage.Controls.Add(this.groupBoxAdvanced);
            this.GeneralPage.Controls.Add(this.panelType);
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.formHelpProvider.SetShowHelp(this.GeneralPage, ((bool)(resources.GetObject("GeneralPage.ShowHelp"))));
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxAdvanced
            // 
            this.groupBoxAdvanced.Controls.Add(this.controlJournalQuery);
            this.groupBoxAdvanced.Controls.Add(this.controlQueryCriteria);
            resources.ApplyResources(this.groupBoxAdvanced, "groupBoxAdvanced");
            this.groupBoxAdvanced.ExtValue = 0;
            this.groupBoxAdvanced.Name = "groupBoxAdvanced";
            this.formHelpProvider.SetShowHelp(this.groupBoxAdvanced, ((bool)(resources.GetObject("groupBoxAdvanced.ShowHelp"))));
            this.groupBoxAdvanced.TabStop = false;
            // 
            // controlJournalQuery
            // 
            resources.ApplyResources(this.controlJournalQuery, "controlJournalQuery");
            this.controlJournalQuery.Name = "controlJournalQuery";
            this.formHelpProvider.SetShowHelp(this.controlJournalQuery, ((bool)(resources.GetObject("controlJournalQuery.ShowHelp"))));
            // 
            // controlQueryCriteria
            // 
            resources.ApplyResources(this.controlQueryCriteria, "controlQueryCriteria");
            this.controlQueryCriteria.BackColor = System.Drawing.Color.Transparent;
            this.controlQueryCriteria.Mode = LanneDex.CrossFire.Client.ClientComponents.Query.QueryControl.EditingMode.InstantQuery;
            this.controlQueryCriteria.Name = "controlQueryCriteria";
            this.formHelpProvider.SetShowHelp(this.controlQueryCriteria, ((bool)(resources.GetObject("controlQueryCriteria.ShowHelp"))));
            // 
            // panelType
            // 
            this.panelType.ControlChanged = false;
            this.panelType.Controls.Add(this.label11);
            this.panelType.Controls.Add(this.label10);
            this.panelType.Controls.Add(this.dropDownMinActivationsInterval);
            this.panelType.Controls.Add(this.selectionTimeZone);
            this.panelType.Controls.Add(this.selectionSchedule);
            this.panelType.Controls.Add(this.selectionTargetEvent);
            this.panelType.Controls.Add(this.label3);
            this.panelType.Controls.Add(this.label2);
            this.panelType.Controls.Add(this.radioButtonAdvancedQuery);
            this.panelType.Controls.Add(this.radioButtonSimpleQuery);
            this.panelType.Controls.Add(this.dropDownEvaluationOrder);
            this.panelType.Controls.Add(this.labelPriority);
            this.panelType.Controls.Add(this.label1);
            this.panelType.DataObject = null;
            resources.ApplyResources(this.panelType, "panelType");
            this.panelType.EnableCancel = false;
            this.panelType.ExtValue = 0;
            this.panelType.FormErrorProvider = null;
            this.panelType.FormHelpProvider = null;
            this.panelType.FormToolTip = null;
            this.panelType.Name = "panelType";
            this.formHelpProvider.SetShowHelp(this.panelType, ((bool)(resources.GetObject("panelType.ShowHelp"))));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.formHelpProvider.SetShowHelp(this.label11, ((bool)(resources.GetObject("label11.ShowHelp"))));
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.formHelpProvider.SetShowHelp(this.label10, ((bool)(resources.GetObject("label10.ShowHelp"))));
            // 
            // dropDownMinActivationsInterval
            // 
            this.dropDownMinActivationsInterval.ControlChanged = true;
            this.dropDownMinActivationsInterval.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.editorBindingSource, "MinActivationsInterval", true));
            resources.ApplyResources(this.dropDownMinActivationsInterval, "dropDownMinActivationsInterval");
            this.dropDownMinActivationsInterval.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.dropDownMinActivationsInterval.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.dropDownMinActivationsInterval.Name = "dropDownMinActivationsInterval";
            this.formHelpProvider.SetShowHelp(this.dropDownMinActivationsInterval, ((bool)(resources.GetObject("dropDownMinActivationsInterval.ShowHelp"))));
            this.formToolTip.SetToolTip(this.dropDownMinActivationsInterval, resources.GetString("dropDownMinActivationsInterval.ToolTip"));
            // 
            // editorBindingSource
            // 
            this.editorBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.JournalTrigger);
            // 
            // selectionTimeZone
            // 
            this.selectionTimeZone.ClientComp = null;
            this.selectionTimeZone.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.editorBindingSource, "TimeZoneKey", true));
            this.selectionTimeZone.DisableNewOption = false;
            this.selectionTimeZone.EnableGroupToolbar = true;
            this.selectionTimeZone.GlobalOnlyOverride = false;
            this.selectionTimeZone.GroupsEnabled = false;
            this.selectionTimeZone.Info = null;
            resources.ApplyResources(this.selectionTimeZone, "selectionTimeZone");
            this.selectionTimeZone.Name = "selectionTimeZone";
            this.selectionTimeZone.ObjectCountThreshold = 2500;
            this.selectionTimeZone.ObjectsEnabled = true;
            this.selectionTimeZone.ReadOnly = false;
            this.selectionTimeZone.SelectionColumns = null;
            this.formHelpProvider.SetShowHelp(this.selectionTimeZone, ((bool)(resources.GetObject("selectionTimeZone.ShowHelp"))));
            this.selectionTimeZone.StaticDisplayList = null;
            this.selectionTimeZone.ValidPropertyList = new string[0];
            // 
            // selectionSchedule
            // 
            this.selectionSchedule.ClientComp = null;
            this.selectionSchedule.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.editorBindingSource, "ScheduleKey", true));
            this.selectionSchedule.DisableNewOption = false;
            this.selectionSchedule.EnableGroupToolbar = true;
            this.selectionSchedule.GlobalOnlyOverride = false;
            this.selectionSchedule.GroupsEnabled = false;
            this.selectionSchedule.Info = null;
            resources.ApplyResources(this.selectionSchedule, "selectionSchedule");
            this.selectionSchedule.Name = "selectionSchedule";
            this.selectionSchedule.ObjectCountThreshold = 2500;
            this.selectionSchedule.ObjectsEnabled = true;
            this.selectionSchedule.ReadOnly = false;
            this.selectionSchedule.SelectionColumns = null;
            this.formHelpProvider.SetShowHelp(this.selectionSchedule, ((bool)(resources.GetObject("selectionSchedule.ShowHelp"))));
            this.selectionSchedule.StaticDisplayList = null;
            this.selectionSchedule.ValidPropertyList = new string[0];
            // 
            // selectionTargetEvent
            // 
            this.selectionTargetEvent.ClientComp = null;
            this.selectionTargetEvent.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.editorBindingSource, "EventKey", true));
            this.selectionTargetEvent.DisableNewOption = false;
            this.selectionTargetEvent.EnableGroupToolbar = true;
            this.selectionTargetEvent.GlobalOnlyOverride = false;
            this.selectionTargetEvent.GroupsEnabled = false;
            this.selectionTargetEvent.Info = null;
            resources.ApplyResources(this.selectionTargetEvent, "selectionTargetEvent");
            this.selectionTargetEvent.Name = "selectionTargetEvent";
            this.selectionTargetEvent.ObjectCountThreshold = 2500;
            this.selectionTargetEvent.ObjectsEnabled = true;
            this.selectionTargetEvent.ReadOnly = false;
            this.selectionTargetEvent.SelectionColumns = null;
            this.formHelpProvider.SetShowHelp(this.selectionTargetEvent, ((bool)(resources.GetObject("selectionTargetEvent.ShowHelp"))));
            this.selectionTargetEvent.StaticDisplayList = null;
            this.selectionTargetEvent.ValidPropertyList = new string[0];
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.formHelpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            this.formToolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.formHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            this.formToolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // radioButtonAdvancedQuery
            // 
            resources.ApplyResources(this.radioButtonAdvancedQuery, "radioButtonAdvancedQuery");
            this.radioButtonAdvancedQuery.Name = "radioButtonAdvancedQuery";
            this.formHelpProvider.SetShowHelp(this.radioButtonAdvancedQuery, ((bool)(resources.GetObject("radioButtonAdvancedQuery.ShowHelp"))));
            this.radioButtonAdvancedQuery.TabStop = true;
            this.formToolTip.SetToolTip(this.radioButtonAdvancedQuery, resources.GetString("radioButtonAdvancedQuery.ToolTip"));
            this.radioButtonAdvancedQuery.UseVisualStyleBackColor = true;
            this.radioButtonAdvancedQuery.CheckedChanged += new System.EventHandler(this.radioButtonAdvancedQuery_CheckedChanged);
            // 
            // radioButtonSimpleQuery
            // 
            resources.ApplyResources(this.radioButtonSimpleQuery, "radioButtonSimpleQuery");
            this.radioButtonSimpleQuery.Name = "radioButtonSimpleQuery";
            this.formHelpProvider.SetShowHelp(this.radioButtonSimpleQuery, ((bool)(resources.GetObject("radioButtonSimpleQuery.ShowHelp"))));
            this.radioButtonSimpleQuery.TabStop = true;
            this.formToolTip.SetToolTip(this.radioButtonSimpleQuery, resources.GetString("radioButtonSimpleQuery.ToolTip"));
            this.radioButtonSimpleQuery.UseVisualStyleBackColor = true;
            this.radioButtonSimpleQuery.CheckedChanged += new System.EventHandler(this.radioButtonSimpleQuery_CheckedChanged);
            // 
            // dropDownEvaluationOrder
            // 
            this.dropDownEvaluationOrder.ControlChanged = true;
            this.dropDownEvaluationOrder.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.editorBindingSource, "EvaluationOrder", true));
            resources.ApplyResources(this.dropDownEvaluationOrder, "dropDownEvaluationOrder");
            this.dropDownEvaluationOrder.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.dropDownEvaluationOrder.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.dropDownEvaluationOrder.Name = "dropDownEvaluationOrder";
            this.formHelpProvider.SetShowHelp(this.dropDownEvaluationOrder, ((bool)(resources.GetObject("dropDownEvaluationOrder.ShowHelp"))));
            this.formToolTip.SetToolTip(this.dropDownEvaluationOrder, resources.GetString("dropDownEvaluationOrder.ToolTip"));
            // 
            // labelPriority
            // 
            resources.ApplyResources(this.labelPriority, "labelPriority");
            this.labelPriority.Name = "labelPriority";
            this.formHelpProvider.SetShowHelp(this.labelPriority, ((bool)(resources.GetObject("labelPriority.ShowHelp"))));
            this.formToolTip.SetToolTip(this.labelPriority, resources.GetString("labelPriority.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.formHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            this.formToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.GeneralPage);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.formHelpProvider.SetShowHelp(this.tabControl, ((bool)(resources.GetObject("tabControl.ShowHelp"))));
            this.tabControl.TabStop = false;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // JournalTriggerEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "JournalTriggerEditControl";
            this.formHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.formErrorProvider)).EndInit();
            this.GeneralPage.ResumeLayout(false);
            this.groupBoxAdvanced.ResumeLayout(false);
            this.panelType.ResumeLayout(false);
            this.panelType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownMinActivationsInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownEvaluationOrder)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
