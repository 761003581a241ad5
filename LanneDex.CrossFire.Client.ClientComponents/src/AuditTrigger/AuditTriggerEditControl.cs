/*
 * Edits one audit trigger object in a form hosted through the builder interfaces. The DataObject
 * setter binds the object to the designer's binding source and loads its evaluation order and
 * stored XML criteria into the query control. Saving runs before a save and refuses it in two
 * ways: by throwing when a required key is missing, or by setting args.CancelArgs.Cancel when a
 * check fails or the user declines. Only after those checks pass does it copy the criteria back
 * and stamp the current operator. The criteria check marks the offending row in a grid it finds
 * inside the query control, and all tracing is gated by one static TraceSwitch.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponents.Query;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.AuditTrigger
{
    #region Class AuditTriggerEditControl

    /// <summary>
    /// Summary for EditControl
    /// </summary>
    public partial class AuditTriggerEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// DataObject cast to AuditTrigger; it is null when DataObject is given null or another
        /// type. Saving reads its keys without a null check, so a trigger must be set before Saving
        /// is called.
        /// </summary>
        private Common.Objects.AuditTrigger _dataObject = null;   // Stores a reference to our audit trigger object for use in this dialog

        /// <summary>
        /// Grid inside controlQueryCriteria, looked up by name in ShowError and cached here. It
        /// stays null until the first error is shown, and ClearErrors does nothing while it is
        /// null.
        /// </summary>
        private ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewCriteria;

        /// <summary>
        /// Static, so every instance shares one switch named "AuditTriggerComponent". Its
        /// configured level decides what both trace helpers write.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("AuditTriggerComponent", "AuditTriggerEdit Trace Switch");
        #region Constructor

        /// <summary>
        /// Constructor called when a new instance is created
        /// </summary>
        public AuditTriggerEditControl()
        {
            XFTrace(TraceLevel.Verbose, "In AuditTriggerEditControl constructor");
            // Must run first, because it creates controlQueryCriteria, which the next line
            // configures so that criteria are built over the AuditLog type.
            InitializeComponent();

            // Setup the Query control
            controlQueryCriteria.QueryType = typeof(AuditLog);
        
        }
        #endregion Constructor

        #region Public Property

        /// <summary>
        /// HelpNameSpace
        /// </summary>
        public string HelpNameSpace
        {
            get { return @"help\MainHelp.chm"; }
        }

        /// <summary>
        /// HelpKeyWord
        /// </summary>
        public string HelpKeyWord
        {
            // Used together with HelpNameSpace, which names the compiled help file; both return
            // constant strings.
            get { return @"Configuration.chm::/Audit_Triggers.htm"; }
        }

        /// <summary>
        /// Generic DataObject property that maps on to the _dataObject instance
        /// of an AuditTrigger object. 
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            // When our DataObject changes we need to update our dialog controls to reflect
            // it (A)
            set
            {
                XFTrace(TraceLevel.Verbose, "New Audit Event DataObject Set");
                // With an "as" cast, a non-AuditTrigger value leaves _dataObject null. That value
                // is still bound on the next line, but the loading block below is skipped.
                _dataObject = value as Common.Objects.AuditTrigger;

                // Bind the various data sources in the dialog (B)
                this.editorBindingSource.DataSource = value;

                // Load the evaluation order and the stored query criteria into the controls. (C)
                if (_dataObject != null)
                {
                    // EvaluationOrder is also data-bound to this control, whose designer range is
                    // 0 to 200. Saving copies the value back by hand.
                    this.dropDownEvaluationOrder.Value = _dataObject.EvaluationOrder;
                    this.controlAuditQuery.Visible = false;
                    this.controlQueryCriteria.Visible = true;
                    // The query is reset and the audit query expression cleared before the new
                    // criteria are assigned, so a previous trigger's expression is not left in the
                    // controls. AllowEmptyExpression is set to true before the stored criteria are
                    // assigned.
                    this.controlQueryCriteria.XmlEncodedQuery = null;
                    this.controlAuditQuery.ClearExpression();
                    this.controlQueryCriteria.AllowEmptyExpression = true;
                    this.controlQueryCriteria.XmlEncodedQuery = this._dataObject.XmlEncodedCriteria;
                }



            }
        }
        /// <summary>
        /// DotNet.Ifc.IClientComponentControlBuilder methods implemented
        /// These properties and methods produce runtime services that allow
        /// this control to interact with the underlying (Data) Object properly.
        /// They are also used by the ClientComponentFormControl built by the
        /// component activator.
        /// </summary>
        ///
        public ErrorProvider ComponentErrorProvider
        {
            get { return formErrorProvider; }
        }

        /// <summary>
        /// Return our Binding Source instance
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get { return editorBindingSource; }
        }

        /// <summary>
        /// Return our Help Provider instance
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get { return formHelpProvider; }
        }

        /// <summary>
        /// Return our ToolTip instance
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get { return formToolTip; }
        }

        /// <summary>
        /// Return the form behavior.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior documentComponentFormBehavior = new ClientComponentFormBehavior();
                documentComponentFormBehavior.Sizable = true;
                documentComponentFormBehavior.ShowDefaultControls = true;
                documentComponentFormBehavior.ShowToolBar = true;
                documentComponentFormBehavior.ShowSaveAndNew = false;
                documentComponentFormBehavior.PartitionEnabled = true;
                documentComponentFormBehavior.ShowCreateCopy = true; 
               

                return documentComponentFormBehavior;
            }
        }

        /// <summary>
        /// Saved
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }
        #endregion Public Property

        #region Events method overrides

        /// <summary>
        /// Saving
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Clears error marks left by an earlier attempt before validating again.
            ComponentErrorProvider.Clear();
            // For a missing event or schedule, the thrown ArgumentException is what stops the
            // save, after the warning box has been shown; the later checks cancel through
            // CancelArgs instead.
            if (_dataObject.EventKey == null)
            {
                MessageBox.Show(Properties.Resources.AuditTriggeEmptyEvent, Properties.Resources.Warning,
                                              MessageBoxButtons.OK, MessageBoxIcon.Warning);
                throw new ArgumentException(Properties.Resources.AuditTriggeEmptyEvent);
            }

            if(_dataObject.ScheduleKey == null)
            {
                MessageBox.Show(Properties.Resources.AuditTriggeEmptyEvent, Properties.Resources.Warning,
                                              MessageBoxButtons.OK, MessageBoxIcon.Warning);
                throw new ArgumentException(Properties.Resources.AuditTriggeEmptyEvent);
            }

            // A missing time zone key is not an error; TimeZoneID is set to 0 instead.
            if (_dataObject.TimeZoneKey == null)
            {
               _dataObject.TimeZoneID = 0;
            }

            // Copied before the query checks, so a cancelled save can still leave the new
            // evaluation order on the object. The control's range of 0 to 200 keeps the int cast
            // in range.
            _dataObject.EvaluationOrder = (int)dropDownEvaluationOrder.Value;
            
            // The query control's own validation runs first, then the field/operand check.
            // XmlEncodedCriteria is written only after both pass, so a cancelled save leaves the
            // stored criteria unchanged.
            if (controlQueryCriteria.ValidateQuery() == false)
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            if (this.validateIgnoredFieldsInQueryControl() == false)
            {
                args.CancelArgs.Cancel = true;
                return;

            }
            _dataObject.XmlEncodedCriteria = this.controlQueryCriteria.XmlEncodedQuery;

            // An interval of 0 (designer range 0 to 99) needs confirmation: OK continues the save,
            // Cancel cancels it.
            if (_dataObject.MinActivationsInterval == 0)
            {
                if (MessageBox.Show(Resources.AuditTriggerMinActivationZero, Resources.Warning, MessageBoxButtons.OKCancel,
                                              MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }
            // The last-modified operator is stamped only when every check above has passed.
            var currentOperator = ClientComponentsManager.TheCurrentOperator.DataServiceObject;
            _dataObject.LastModifiedByID = currentOperator.ObjectID;
        }


        /// <summary>
        /// Returns false at the first criterion that names a field but has a null Operand, and
        /// marks it through ShowError. For example, with criteria [A with operand, B with null
        /// operand], i = 1 fails and row 1 is marked. Criteria with an empty field name are
        /// skipped, and an empty Criteria array returns true. The criterion index is used as the
        /// grid row index, so the grid rows must follow the order of Criteria.
        /// </summary>
        private bool validateIgnoredFieldsInQueryControl()
        {
            CriteriaExpression criteria = null;
            bool result = true;
            string failMessage = "";
            QueryExpression queryExpression = this.controlQueryCriteria.QueryExpression;
          
            // go through each of our single criteria expressions and validate for usable field
            for (int i = 0; i < queryExpression.Criteria.Length; i++)
            {
                criteria = queryExpression.Criteria[i];

                if (!String.IsNullOrEmpty(criteria.FieldName) && (criteria.Operand == null))
                {
                    // when checking for an empty value we don't need the prompt to flicker
                    // just need to make sure the value isn't lingering around from this point
                    // forward so we can bypass any dialog checks to prompt or not we just need
                    // to check the contents of the Edit control ( as that's all that would have
                    // got us here and is the only control we should be able to interact with)
                    result = false;
                    failMessage = Resources.ValidateQueryEmptyValueNoPrompt;
                }
                
                // Result only turns false in the check above, so the loop ends at the first
                // failing criterion.
                if (!result)
                {
                    ShowError(i, failMessage);
                    return result;
                }

            }

            return result;
        }


        /// <summary>
        /// Clears the header cell and every row's error text, so only the row marked next shows an
        /// error.
        /// </summary>
        private void ClearErrors()
        {
            if (_dataGridViewCriteria != null)
            {
                _dataGridViewCriteria.TopLeftHeaderCell.ErrorText = "";

                foreach (DataGridViewRow row in _dataGridViewCriteria.Rows)
                {
                    row.ErrorText = "";
                }
            }
        }

        /// <summary>
        /// Find with true searches nested child controls by name. If several grids match, the last
        /// DataGridView found is cached. If none match, an earlier cached grid is kept. If no grid
        /// was ever found, nothing is marked, though Saving still cancels.
        /// </summary>
        private void ShowError(int rowIndex, string message)
        {
            ClearErrors();

            Control[] dvcontrols = this.controlQueryCriteria.Controls.Find("dataGridViewCriteria", true);


            if (dvcontrols.GetLength(0) != 0)
            {
                foreach (Control control in dvcontrols)
                {
                    if (control is ClientComponentsFramework.ControlLibrary.DataGridView)
                    {
                        _dataGridViewCriteria = control as ClientComponentsFramework.ControlLibrary.DataGridView;
                    }
                }
            }

            if (_dataGridViewCriteria != null)
            {
                _dataGridViewCriteria.Rows[rowIndex].ErrorText = message;
                _dataGridViewCriteria.Focus();
            }
        }

        /// <summary>
        /// Returns the query control's current XML, which can differ from the object's
        /// XmlEncodedCriteria until Saving copies it across.
        /// </summary>
        public string GetAdvancedCriteriaString() 
        {
            string encodedCriteria = null;

            encodedCriteria = controlQueryCriteria.XmlEncodedQuery;

            return encodedCriteria;
        }

        /// <summary>
        /// Canceled
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {
        }

        #endregion Events

        #region Event Handlers

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }
        #endregion Event Handlers

        #region Private Methods
        /// <summary>
        /// Writes only when the switch allows the requested level; TraceLevel.Off matches no case
        /// and writes nothing. For example, with the switch at Warning, an Info call finds
        /// TraceInfo false and is dropped.
        /// </summary>
        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool writeOut = false;

            switch (level)
            {
                case TraceLevel.Info:
                    writeOut = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    writeOut = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    writeOut = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    writeOut = _traceSwitch.TraceVerbose;
                    break;
            }

            if (writeOut)
            {
                // Placeholders such as {0} are filled from args using invariant culture, so
                // numbers and dates format the same on every machine.
                string message = String.Format(CultureInfo.InvariantCulture, format, args);
                Trace.WriteLine(message);
            }
        }

        /// <summary>
        /// Joins the ToString of each argument with no separator, so XFTrace(Verbose, "Count=", 3)
        /// writes "Count=3". Every argument must be non-null, since ToString is called on each one.
        /// </summary>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            bool writeOut = false;

            switch (level)
            {
                case TraceLevel.Info:
                    writeOut = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    writeOut = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    writeOut = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    writeOut = _traceSwitch.TraceVerbose;
                    break;
            }

            if (writeOut)
            {
                StringBuilder sbTrace = new StringBuilder();
                foreach (object traceObject in source)
                {
                    sbTrace.Append(traceObject.ToString());
                }
                Trace.WriteLine(sbTrace.ToString());
            }
        }
        #endregion Private Methods


        #region Validation and Error Provider for the AuditEventSelectionControl
        private void selectionQueryType_AcceptHandler(object sender, EventArgs e)
        {
            
        }

        private void comboBoxSubType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion Validation and Error Provider for the AuditEventSelectionControl

        #region Enable / Disable Controls
        private void SetOverridText()
        {
        }

        #endregion Enable / Disable Controls

        #region Click events
        private void radioButtonUseDefaultTimeout_CheckedChanged(object sender, EventArgs e)
        {

            SetOverridText();
        }
        #endregion Click events

        /// <summary>
        /// Subscribed to tabControl.SelectedIndexChanged in InitializeComponent; that subscription
        /// must be removed together with this method.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void textBoxQueryTimeout_TextChanged(object sender, EventArgs e)
        {

        }

        private void selectionTargetEvent_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Subscribed to label11.Click in InitializeComponent, so the designer file references this
        /// method.
        /// </summary>
        private void label11_Click(object sender, EventArgs e)
        {

        }

      
    }

  

    #endregion Class EditControl
}
