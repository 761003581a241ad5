using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Drawing.Design;
using System.Resources;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// A customisable <see cref="DataGridView"/> specialised for use with
    /// CrossFire.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.DataGridView))]
    public sealed partial class DataGridView : System.Windows.Forms.DataGridView, ICrossfireUserControl, ICrossfireReadOnly
    {
        /// <summary>
        /// Trace switch for this control.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("DataGridView", "DataGridView Trace Switch");

        ///<summary>
        ///The text to be used if the user enters a value outside of the valid range
        ///</summary> 
        string _outOfRangeErrorText = "";

        ///<summary>
        ///The text to be used when an invalid value is presented
        ///</summary> 
        private string _invalidValueText = "";

        ///<summary>
        ///Flag indicating whether the user can clean the current cell, set on a per-DataGridView basis.
        ///</summary> 
        private bool _allowUserToCleanCell = true;

        /// <summary>
        /// Set to true when the user changes a value in the grid
        /// </summary>
        private bool _controlChanged;
        private int _gridRows;
        private List<SelectionColumn> _columns = new List<SelectionColumn>();
        private Type _gridType;
        private ToolTip _formToolTip;
        private HelpProvider _formHelpProvider;
        private IDataServiceObject _dataObject;
        private ErrorProvider _formErrorProvider;
        private bool _enableCancel;
        private Dictionary<string, object> _propertiesToSetOnCreate;
        private Dictionary<string, object> _propertiesToCompareOnBind;
        private object _validityAttribute;
        private string _tag;

        /// <summary>
        /// Handles custom local validation of the grid
        /// </summary>    
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        public delegate void OnLocalValidationEventHandler(object sender, CancelEventArgs e);

        /// <summary>
        /// Occurs when local validation occurs
        /// </summary>
        public event OnLocalValidationEventHandler OnLocalValidation;

        /// <summary>
        /// Handles keys before the grid processes them
        /// </summary>    
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        public delegate void OnProcessDataGridViewKeyHandler(object sender, KeyEventArgs e);

        /// <summary>
        /// Occurs when OnProcessDataGridViewKey event occurs
        /// </summary>
        public event OnProcessDataGridViewKeyHandler OnProcessDataGridViewKey;

        /// <summary>
        /// Creates an instance of the <see cref="DataGridView"/> class.
        /// </summary>
        public DataGridView()
        {
            this.InitializeComponent();
            this.VisibleChanged += new EventHandler(this.DataGridView_VisibleChanged);

            //Remove column header selection hilight
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            //We need to handle the events when a row is added or removed
            this.Rows.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(Rows_CollectionChanged);
            this.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView_CellValueChanged);
        }

        /// <summary>
        /// Fills the grid each time it becomes visible, so any rows bound while it was hidden are
        /// loaded from the data object.
        /// </summary>
        private void DataGridView_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // FillGrid runs on every show and may trip CellValueChanged and
                // Rows_CollectionChanged, so the changed flag is saved here and put back after the
                // refill; without this, merely showing the grid would mark it as changed.
                bool b = _controlChanged; //Init will set this...
                this.FillGrid();
                _controlChanged = b;
            }
        }

        /// <summary>
        /// Keeps the bound data objects in step with the grid. Ticking an enable cell creates an
        /// object for the row, and unticking it deletes or marks it for deletion. Edits to floating
        /// template cells are copied to the row's object, and template choices spread to rows that
        /// have no object yet. Every path except a declined deletion ends by setting the changed
        /// flag.
        /// </summary>
        private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Grids built without DisplayColumns have no SelectionColumn for each grid column, so
            // _columns cannot be indexed by the event's column index; they skip straight to
            // setting the changed flag.
            if (_columns.Count > 0)
            {
                //Get row and column objects (primative types)
                DataGridViewRow row = this.Rows[e.RowIndex];
                DataGridViewCell cell = row.Cells[e.ColumnIndex];
                // This relies on _columns matching the grid columns one to one and in the same
                // order, which LookupAttributes sets up by adding one grid column per
                // SelectionColumn.
                SelectionColumn column = _columns[e.ColumnIndex];
                IDataServiceObject dso = Rows[e.RowIndex].Tag as IDataServiceObject;

                if (_columns[e.ColumnIndex].GridColumnType == SelectionColumnGridColType.Configured)
                {
                    //The only way this can happen is if a user checks of unchecks a checkbox
                    DataGridViewCheckBoxCell chk = cell as DataGridViewCheckBoxCell;
                    ObjectKey tmpl = null;

                    // A single pass over the row does two things: it locks template cells while
                    // the row is ticked, and it picks up the template id from any cell whose Tag
                    // is an int. If more than one cell has an int Tag, the last one wins.
                    foreach (DataGridViewCell srcell in row.Cells)
                    {
                        if (_columns[srcell.ColumnIndex].GridColumnType == SelectionColumnGridColType.Template)
                        {
                            // A ticked row's template is fixed at creation, so its template cells
                            // become read-only; unticking makes them editable again.
                            srcell.ReadOnly = Convert.ToBoolean(chk.Value, CultureInfo.CurrentCulture); // Uses current thread's culture
                        }

                        //keep a reference to the template (if any)
                        if (srcell.Tag is int)
                        {
                            tmpl = new ObjectKey(_gridType, (int)(srcell.Tag));
                        }
                    }

                    // chk.Value is the new state after the change. True means the row is now
                    // enabled.
                    if (Convert.ToBoolean(chk.Value, CultureInfo.CurrentCulture))
                    {
                        // An existing object is left alone. This stops a second object from being
                        // created when the box is set back to true after a declined deletion, or
                        // when SetDataServiceObject ticks a row that is already bound.
                        if (dso == null)
                        {
                            //Create the db object. If a template exists, then we will use
                            //that to create the object, otherwise we will create the
                            //object by type passed in
                            IDataServiceObject dsoNew;
                            if (tmpl != null)
                            {
                                dsoNew = ClientServerConnection.Instance.CreateFromTemplate(tmpl) as IDataServiceObject;
                            }
                            else
                            {
                                dsoNew = ClientServerConnection.Instance.CreateObject(_gridType) as IDataServiceObject;
                            }
                            // The row's Tag holds its data object. Later Tag checks rely on this:
                            // FillGrid rebinding, the delete path, and the Template
                            // spreading below, which only touches rows whose Tag is null.
                            Rows[e.RowIndex].Tag = dsoNew;

                            //Now populate the fields from the grid col values
                            // We need  a column index
                            int rightEndCols = 0;

                            foreach (SelectionColumn col in _columns)
                            {
                                if (col.GridColumnType == SelectionColumnGridColType.Index)
                                {
                                    // The index for a row is its position times the step plus the
                                    // start value. For example, with IndexStartingValue 1 and
                                    // IndexIncrement 2, row 3 gets 3 * 2 + 1 = 7. This matches the
                                    // text that LookupAttributes shows in the index cell.
                                    dsoNew.Property[col.Tag] = (e.RowIndex * col.IndexIncrement) + col.IndexStartingValue;
                                }
                                else if (col.GridColumnType == SelectionColumnGridColType.RelativeDropDownColType)
                                {
                                    // Uses the row position to pick from GridValues, so GridValues
                                    // must have at least as many entries as the row number.
                                    // LookupAttributes only traces, and does not stop, when the
                                    // count differs from GridRows.
                                    dsoNew.Property[col.Tag] = col.GridValues[e.RowIndex].Value;
                                }
                                else if (col.GridColumnType == SelectionColumnGridColType.String && row.Cells[rightEndCols].Value != null)
                                {
                                    // Values typed before the row was ticked are copied onto the
                                    // new object. Empty cells are skipped, so they do not
                                    // overwrite what the template or type set.
                                    dsoNew.Property[col.Tag] = row.Cells[rightEndCols].Value;
                                }

                                rightEndCols++;
                            }

                            //Set any other props passed in
                            if (_propertiesToSetOnCreate != null && _propertiesToSetOnCreate.Count > 0)
                            {
                                // Each key is set through a public instance property setter found
                                // by reflection. A key that matches no property, or a property
                                // with no setter, is skipped without any error because of the ?.
                                // calls.
                                foreach (string key in _propertiesToSetOnCreate.Keys)
                                {
                                    dsoNew.GetType()
                                        .GetProperty(key, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                                        ?.GetSetMethod()
                                        ?.Invoke(dsoNew, new object[] { _propertiesToSetOnCreate[key] });
                                }
                            }

                            // The new object only goes into the container when a data object is
                            // bound. Otherwise it lives only in the row's Tag.
                            if (_dataObject != null)
                            {
                                _dataObject.Container.Add(dsoNew);
                            }
                        }
                    }
                    else
                    {
                        // Asks for confirmation only when the row has an object. Unticking an
                        // empty row falls straight through to the changed flag.
                        if (row.Tag != null && dso != null)
                        {
                            // Warn the user upon deletion
                            string message = string.Format(CultureInfo.CurrentCulture,    // Uses current thread's culture
                                Properties.Resources.DeleteConfirmationObjectName,
                                CoreUtilities.GetTranslatedNameFromType(row.Tag.GetType()),
                                dso.Property["Name"]);

                            // Show warning message box
                            DialogResult yesOrNo = System.Windows.Forms.MessageBox.Show(message, Properties.Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                            if (yesOrNo == DialogResult.No)
                            {
                                // Cancel the deletion
                                chk.Value = true;
                                // Setting Value back to true raises CellValueChanged again, which
                                // takes the ticked branch. Because dso is still set, nothing is
                                // created. This return skips setting _controlChanged.
                                return;
                            }
                        }

                        if (dso != null)
                        {
                            // An object that was never saved is simply disposed and taken out of
                            // the container. A saved object has to stay in the container, marked
                            // for deletion, so the deletion reaches the store when the data is
                            // saved.
                            if (dso.State == ObjectState.New)
                            {
                                dso.Dispose();
                                if (_dataObject != null)
                                {
                                    _dataObject.Container.Remove(dso);
                                }

                                Rows[e.RowIndex].Tag = null;
                            }
                            else
                            {
                                // 18976 - ultra noaccess causes grid view to display rows with an opaque background, so we need to alter the row colour
                                // to reflect the disabled appearance
                                //
                                // We also need to deal with 17830 - items should not be re-selectable, i.e., mark the object for deletion and set valid alarms
                                if (dso is IItemDisabledAfterDeletion)
                                {
                                    // The row is locked so the user cannot tick it again and
                                    // create a new object over one that is still waiting to be
                                    // deleted.
                                    row.ReadOnly = true;
                                    row.DefaultCellStyle.BackColor = Color.LightBlue;
                                }

                                dso.MarkForDeletion = true;
                                // The Tag is cleared in both cases, so ticking the row again
                                // (where that is allowed) creates a fresh object instead of
                                // reusing the one being deleted.
                                Rows[e.RowIndex].Tag = null;
                            }
                        }
                    }
                }
                else if (column.GridColumnType == SelectionColumnGridColType.String)
                {
                    //Set the db object's equivalent property to this value
                    if (dso != null)
                    {
                        // Only bound rows pass the edit to their object. For unbound rows the
                        // value stays in the cell until the row is ticked, when the creation path
                        // copies it.
                        dso.Property[column.Tag] = cell.Value;
                    }
                }
                else if (column.GridColumnType == SelectionColumnGridColType.Template)
                {
                    //We need to create this property on all objects
                    foreach (DataGridViewRow dr in Rows)
                    {
                        // A template picked in any row becomes the default for every row without
                        // an object. Rows that already have an object keep their own template
                        // cells. Setting Value here raises this handler again for each of those
                        // rows, but that only repeats the same copy.
                        if (dr.Tag == null)
                        {
                            dr.Cells[e.ColumnIndex].Tag = cell.Tag;
                            dr.Cells[e.ColumnIndex].Value = cell.Value;
                        }
                    }
                }
            }

            _controlChanged = true;
        }

        /// <summary>
        /// Format a message for tracing.
        /// </summary>
        /// <param name="level">Trace level.</param>
        /// <param name="format">Format string.</param>
        /// <param name="args">Arguments to be formatted.</param>
        public static void MyFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            // Switch levels below the requested one, and TraceLevel.Off, leave this false, so
            // nothing is formatted or written.
            bool traceLevel = false;

            switch (level)
            {
                case TraceLevel.Info:
                    traceLevel = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    traceLevel = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    traceLevel = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    traceLevel = _traceSwitch.TraceVerbose;
                    break;
            }
            if (traceLevel)
            {
                // Formatting happens only after the level check, so the cost of building messages
                // is paid only when tracing is on.
                String traceMsg = String.Format(CultureInfo.CurrentCulture, format, args); // Uses current thread's culture
                System.Diagnostics.Trace.WriteLine(traceMsg);
            }
        }

        /// <summary>
        /// Output a message for tracing.
        /// </summary>
        /// <param name="level">Trace level.</param>
        /// <param name="source">Message to be output.</param>
        public static void MyTrace(TraceLevel level, params object[] source)
        {
            // Does the same level check as MyFormattedTrace, but joins the arguments with nothing
            // between them instead of using a format string.
            bool traceLevel = false;

            switch (level)
            {
                case TraceLevel.Info:
                    traceLevel = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    traceLevel = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    traceLevel = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    traceLevel = _traceSwitch.TraceVerbose;
                    break;
            }
            if (traceLevel)
            {
                StringBuilder trace_info = new StringBuilder();

                foreach (object o in source)
                {
                    // Every argument must be non-null, because ToString is called on each one.
                    trace_info.Append(o.ToString());
                }
                System.Diagnostics.Trace.WriteLine(trace_info.ToString());
            }
        }

        /// <summary>
        /// Gets or sets an indication that the grid has changed. 
        /// Local Validation only!
        /// </summary>
        [Browsable(false)]
        [Category("Misc")]
        [DefaultValue(false)]
        [Bindable(true)]
        [Description("true if the control has changed content")]
        public bool ControlChanged
        {
            get
            {
                return _controlChanged;
            }
            set
            {
                _controlChanged = value;
            }
        }

        /// <summary>
        /// The list of Columns to display
        /// </summary>
        [Category("Special Grid Mode")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("The list of Columns to display")]
        public List<SelectionColumn> DisplayColumns
        {
            get
            {
                return _columns;
            }
        }

        /// <summary>
        /// The number of rows this gridview should display
        /// </summary>
        [Category("Special Grid Mode")]
        [DefaultValue(0)]
        [Bindable(true)]
        [Description("The number of rows this gridview should display")]
        public int GridRows
        {
            get
            {
                return _gridRows;
            }
            set
            {
                _gridRows = value;
            }
        }

        /// <summary>
        /// The type of objects this gridview should display
        /// </summary>
        [Category("Special Grid Mode")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Bindable(true)]
        [Description("The type of objects this gridview should display")]
        public Type GridType
        {
            get
            {
                return _gridType;
            }
            set
            {
                _gridType = value;
            }
        }

        /// <summary>
        /// This is the tool tip object for the parent form
        /// </summary>
        [Category("Misc")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Bindable(true)]
        [Description("This is the tool tip object for the parent form")]
        public ToolTip FormToolTip
        {
            get
            {
                return _formToolTip;
            }
            set
            {
                _formToolTip = value;
            }
        }

        /// <summary>
        /// This is the help provider used to display help
        /// </summary>
        [Category("Misc")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Bindable(true)]
        [Description("This is the help provider used to display help")]
        public HelpProvider FormHelpProvider
        {
            get
            {
                return _formHelpProvider;
            }
            set
            {
                _formHelpProvider = value;
            }
        }

        /// <summary>
        /// This is the object which is bound to the control and will be used to save
        /// </summary>
        [Category("Misc")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Bindable(true)]
        [Description("This is the object which is bound to the control and will be used to save")]
        public IDataServiceObject DataObject
        {
            set
            {
                _dataObject = value;
                // Setting the data object loads the matching rows straight away. Rows must already
                // exist, because FillGrid only binds to existing rows.
                this.FillGrid();
            }
            get
            {
                return _dataObject;
            }
        }

        /// <summary>
        /// This is the string which will be displayed in the error provider
        /// in the case of an out of range error
        /// </summary>
        [Category("Focus")]
        [Localizable(true)]
        [DefaultValue("")]
        [Description("This is the string which will be displayed in the error provider in the case of an out of range error")]
        public string OutOfRangeErrorText
        {
            get
            {
                // Returns null at design time, so the text is not serialized into the form from
                // the designer.
                if (DesignMode == false)
                {
                    return _outOfRangeErrorText;
                }
                return null;
            }
            set
            {
                // Null or empty values are ignored, so this property cannot clear the text once it
                // is set. LookupAttributes fills it from resources while it is empty.
                if (value != null && value.Length > 0)
                {
                    _outOfRangeErrorText = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the text to place in the errorprovider
        /// in the case of invalid input.
        /// </summary>
        [Category("Focus")]
        [Localizable(true)]
        [DefaultValue("")]
        [Description("The text to place in the errorprovider in the case of invalid input")]
        public string InvalidValueText
        {
            get
            {
                if (DesignMode == false)
                {
                    return _invalidValueText;
                }
                return null;
            }
            set
            {
                // Like OutOfRangeErrorText, an empty value is ignored, and LookupAttributes puts
                // in the resource default.
                if (value != null && value.Length > 0)
                {
                    _invalidValueText = value;
                }
            }
        }

        /// <summary>
        /// This is the error provider for the parent form
        /// </summary>
        [Category("Misc")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Bindable(true)]
        [Description("The error provider for the parent form")]
        public ErrorProvider FormErrorProvider
        {
            get
            {
                return _formErrorProvider;
            }
            set
            {
                _formErrorProvider = value;
            }
        }

        /// <summary>
        /// Set to true to enable validation to toggle the cancel property.
        /// </summary>
        [Category("Focus")]
        [DefaultValue(false)]
        [Bindable(true)]
        [Description("Set to true to enable validation to toggle the cancel property.")]
        public bool EnableCancel
        {
            get
            {
                return _enableCancel;
            }
            set
            {
                _enableCancel = value;
            }
        }

        /// <summary>
        /// Set to true to enable <Ctrl>+0 or <Ctrl>+NumPad0 key to clean the current cell.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        [Bindable(true)]
        [Description("Set to true to enable <Ctrl>+0 or <Ctrl>+NumPad0 key to clean the current cell.")]
        public bool AllowUserToCleanCell
        {
            get
            {
                return _allowUserToCleanCell;
            }
            set
            {
                _allowUserToCleanCell = value;
            }
        }

        /// <summary>
        /// collection of properties and values to set when an object is created
        /// </summary>
        [Category("Misc")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Bindable(false)]
        [DefaultValue(null)]
        [Description("collection of properties and values to set when an object is created")]
        public Dictionary<string, object> PropertiesToSetOnCreate
        {
            get
            {
                // Created when first read, so callers can add entries without assigning a
                // dictionary first.
                return _propertiesToSetOnCreate ?? (_propertiesToSetOnCreate = new Dictionary<string, object>());
            }
            set
            {
                _propertiesToSetOnCreate = value;
            }
        }

        /// <summary>
        /// collection of properties and values to compare when an object is bound
        /// </summary>
        [Category("Misc")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Bindable(false)]
        [DefaultValue(null)]
        [Description("collection of properties and values to compare when an object is bound")]
        public Dictionary<string, object> PropertiesToCompareOnBind
        {
            get
            {
                // Created when first read. Reading the property therefore also turns on the
                // comparison in FillGrid, although an empty dictionary still matches every object.
                return _propertiesToCompareOnBind ?? (_propertiesToCompareOnBind = new Dictionary<string, object>());
            }
            set
            {
                _propertiesToCompareOnBind = value;
            }
        }

        /// <summary>
        /// Binds each container object of exactly _gridType, not a subtype, that is not marked for
        /// deletion and whose compare properties match, to the row whose index value matches it.
        /// Objects with no matching row are skipped.
        /// </summary>
        private void FillGrid()
        {
            // Have we got a valid db object?

            if (_dataObject != null && _dataObject.Container != null && _gridType != null)
            {
                // Iterate through the collection to find objects of the specified type       
                foreach (IDataServiceObject dso in _dataObject.Container)
                {
                    // Objects marked for deletion are left out, so rows unticked earlier stay
                    // empty when the grid is shown again.
                    if (dso.GetType() == _gridType && dso.MarkForDeletion == false)
                    {
                        bool fAddObject = true;

                        // Any props to compare?

                        if (_propertiesToCompareOnBind != null)
                        {
                            foreach (string key in _propertiesToCompareOnBind.Keys)
                            {
                                // Every compare key must name a public instance property on the
                                // object, and its value must not be null. Otherwise GetProperty or
                                // Equals throws here.
                                object dsoValue = dso.GetType().GetProperty(key, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(dso);
                                if (dsoValue.Equals(_propertiesToCompareOnBind[key]) == false)
                                {
                                    fAddObject = false;
                                    break;
                                }
                            }
                        }

                        if (fAddObject)
                        {
                            this.SetDataServiceObject(dso);
                        }
                    }
                }
            }
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            bool processed = false;
            // A subscriber can take over a key by setting Handled or SuppressKeyPress. The key
            // then never reaches the base grid, and SuppressKeyPress alone decides whether it
            // counts as processed.
            if (OnProcessDataGridViewKey != null)
            {
                OnProcessDataGridViewKey(this, e);

                if (!e.Handled && !e.SuppressKeyPress)
                {
                    processed = base.ProcessDataGridViewKey(e);
                }
                else
                {
                    processed = e.SuppressKeyPress;
                }
            }
            else
            {
                processed = base.ProcessDataGridViewKey(e);
            }

            return processed;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Starts as true, so a blocked key combination is reported as processed and is
            // swallowed.
            bool processed = true;
            if (AllowUserToCleanCell)
            {
                processed = base.ProcessDialogKey(keyData);
            }
            else if ((keyData & (Keys.ShiftKey | Keys.Space | Keys.Control)) != (Keys.ShiftKey | Keys.Space | Keys.Control)
                        && (keyData & (Keys.NumPad0 | Keys.Control)) != (Keys.NumPad0 | Keys.Control))
            {
                processed = base.ProcessDialogKey(keyData);
            }

            return processed;
        }

        bool ICrossfireUserControl.Saving()
        {
            return this.Saving();
        }

        /// <summary>
        /// Called during the saving process, for this control
        /// all values are bound directly to the data object
        /// so there is nothing to be done here
        /// </summary>
        public bool Saving()
        {
            // Commits any edit that is still open, so the value from the last cell reaches the row
            // objects before the changed flag is cleared.
            EndEdit();

            //Now it is saved in the DSO..
            _controlChanged = false;
            return true;
        }

        void ICrossfireUserControl.Initialized()
        {
            Initialized();
        }

        /// <summary>
        /// Called after the controls data has been initialized
        /// this is where any data specific setup can be performed
        /// for example, default values
        /// </summary>
        public void Initialized()
        {
            // Column setup must come before the flag is cleared, because adding columns and rows
            // raises events that set _controlChanged.
            this.LookupAttributes();
            if (_formErrorProvider != null)
            {
                _formErrorProvider.SetError(this, "");
            }
            _controlChanged = false;
        }

        void ICrossfireUserControl.Cancel()
        {
            Cancel();
        }

        /// <summary>
        /// Called when data entry for this control has been cancelled
        /// </summary>
        public void Cancel()
        {
            // Clears EnableCancel, so later Validating calls no longer cancel focus changes for
            // out-of-range values until it is set again.
            _enableCancel = false;
            if (_formErrorProvider != null)
            {
                _formErrorProvider.SetError(this, string.Empty);
            }
        }

        [Browsable(false)]
        bool ICrossfireUserControl.IsChanged
        {
            get
            {
                return this.ControlChanged;
            }
        }

        void ICrossfireUserControl.Reset()
        {
            Reset();
        }

        /// <summary>
        /// Called to Reset the control between one DSO and another
        /// </summary>
        public void Reset()
        {
            // Clearing the grid columns makes ColumnCount differ from _columns.Count, so the next
            // LookupAttributes, called by Initialized, builds the columns and rows again.
            this.Columns.Clear();
            this.Initialized();
        }

        private void Rows_CollectionChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            _controlChanged = true;
        }

        /// <summary>
        /// Sets default error texts, builds the grid columns and fixed rows from DisplayColumns,
        /// and reads validation, tooltip, help and IME attributes from the first data binding's
        /// member.
        /// </summary>
        private void LookupAttributes()
        {
            //Set the defaults
            if (_outOfRangeErrorText == null || _outOfRangeErrorText.Length == 0)
            {
                _outOfRangeErrorText = Properties.Resources.ControlInvalidRange;
            }
            if (_invalidValueText == null || _invalidValueText.Length == 0)
            {
                _invalidValueText = Properties.Resources.ControlInvalidValue;
            }

            // Skips the build when there are no columns at all, or when the grid already has one
            // column per SelectionColumn. This stops Initialized from adding the columns twice.
            if (((_columns.Count == 0) && (ColumnCount == 0)) || (_columns.Count == ColumnCount))
            {
                return;
            }

            //If grid type and data binding property are set then
            //auto setup grid
            if (_columns.Count != 0) // DisplayColumns (Gui)
            {
                foreach (SelectionColumn c in _columns)
                {
                    // These settings do not depend on c, so they are set again on every loop. They
                    // fix the grid at GridRows rows, with no adding, deleting or reordering by the
                    // user.
                    AllowUserToAddRows = false;
                    AllowUserToDeleteRows = false;
                    AllowUserToOrderColumns = false;
                    AllowUserToResizeRows = false;
                    EditMode = DataGridViewEditMode.EditOnEnter;

                    DataGridViewColumn col;
                    switch (c.GridColumnType)
                    {
                        case SelectionColumnGridColType.Index:
                            col = new DataGridViewTextBoxColumn();
                            break;
                        case SelectionColumnGridColType.Configured:
                            col = new DataGridViewCheckBoxColumn();
                            break;
                        case SelectionColumnGridColType.String:
                            col = new DataGridViewTextBoxColumn();
                            break;
                        case SelectionColumnGridColType.RelativeDropDownColType:
                            col = new DataGridViewTextBoxColumn();
                            // Only traced. A short list still causes an out-of-range exception
                            // later, when rows are filled by position.
                            if (c.GridValues.Count != GridRows)
                            {
                                MyTrace(TraceLevel.Error, "The GridValues list is the wrong size");
                            }
                            break;
                        case SelectionColumnGridColType.Template:
                            col = new DataGridViewSelectionColumn();
                            DataGridViewSelectionColumn dsc = col as DataGridViewSelectionColumn;

                            dsc.DialogType = SelectionControlType.SelectionControl;
                            dsc.ObjectType = this.GridType;
                            dsc.IsTemplate = true;
                            //append search criteria for templates only
                            if ((c.WhereClause == null) || (c.WhereClause == string.Empty))
                            {
                                dsc.WhereClause = "Template = 1";
                            }
                            else
                            {
                                dsc.WhereClause = c.WhereClause + " AND Template = 1";
                                dsc.WhereArgs = c.WhereArgs;
                            }
                            break;
                        case SelectionColumnGridColType.EditButton:
                            col = new DataGridViewButtonColumn();
                            DataGridViewButtonColumn bc = col as DataGridViewButtonColumn;
                            bc.UseColumnTextForButtonValue = false;
                            break;
                        default:
                            MyTrace(TraceLevel.Error, "Invalid Column type");
                            throw new ArgumentException("Invalid Column type");
                    }
                    col.ReadOnly = false;
                    col.Name = c.Name;
                    col.HeaderText = c.ColumnTitle;

                    if (!c.Hidden)
                    {
                        // Widths are split in proportion, less one pixel each. For example, a
                        // client width of 600 with Width 1 and TotalWidth 4 gives 600 * 1 / 4 - 1
                        // = 149. Integer division rounds down, and TotalWidth must not be zero.
                        col.Width = this.ClientSize.Width * c.Width / c.TotalWidth - 1;
                    }
                    else
                    {
                        col.Width = 0;
                        col.Visible = false;
                    }
                    col.ReadOnly = !c.Editable;
                    // Columns.Add returns the new index, and col then refers to the column held by
                    // the grid, so the sort mode below is set on that column.
                    col = Columns[this.Columns.Add(col)];

                    // set the SortOrder
                    if (c.SortOrder == SelectionColumnSortOrder.None)
                    {
                        col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    else if (c.SortOrder == SelectionColumnSortOrder.Ascending)
                    {
                        // we don't have any interest in manually set a ascending graphics, it is the default sort graphics.
                        col.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    else if (c.SortOrder == SelectionColumnSortOrder.Descending)
                    {
                        // we need the gui to sort the data, so we need to change the value for sort mode,  otherwise we will
                        // end up with an unsorted result, (even if we got the gui to show desc sorting)
                        col.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                }

                //Fill rows with proper values
                for (int iRow = 0; iRow < _gridRows; iRow++)
                {
                    // Builds exactly _gridRows rows. Their index and drop-down cells are fixed
                    // here and later identify which object goes in which row.
                    int iNewRowAdded = this.Rows.Add(new DataGridViewRow());
                    DataGridViewRow row = this.Rows[iNewRowAdded];
                    // Set names and values
                    for (int iColumn = 0; iColumn < _columns.Count; iColumn++)
                    {
                        DataGridViewCell cell = row.Cells[iColumn];
                        SelectionColumn col = _columns[iColumn];
                        switch (col.GridColumnType)
                        {
                            case SelectionColumnGridColType.Index:
                                // The shown index is IndexStartingValue plus the row times
                                // IndexIncrement. FindDataServiceObjectRow matches objects against
                                // this text, after trimming, through ToString.
                                cell.Value = Convert.ToString(col.IndexStartingValue + (iRow * col.IndexIncrement), CultureInfo.CurrentCulture);

                                // Since the contents are determined already, we need to set this cell to read only.
                                cell.ReadOnly = true;
                                break;
                            case SelectionColumnGridColType.RelativeDropDownColType:
                                cell.Value = col.GridValues[iRow].DisplayValue;
                                cell.ReadOnly = true;
                                break;
                            case SelectionColumnGridColType.EditButton:
                                cell.Value = "...";
                                break;
                            default:
                                cell.ReadOnly = false;
                                break;
                        }
                    }
                }

                DataGridViewColumn final_col = null;

                // explicit header sort, we need to do this because
                // the bindinglist sort method dosn't call the oncolumnheaderclick method on this
                // control.
                foreach (SelectionColumn c in _columns)
                {
                    // Columns are looked up by c.Name, the name they were added under.
                    DataGridViewColumn column = Columns[c.Name];
                    if (c.SortOrder == SelectionColumnSortOrder.Ascending)
                    {
                        column.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        this.Sort(column, System.ComponentModel.ListSortDirection.Ascending);
                    }
                    else if (c.SortOrder == SelectionColumnSortOrder.Descending)
                    {
                        column.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        this.Sort(column, System.ComponentModel.ListSortDirection.Descending);
                    }
                    // The last column in _columns fills the space left over.
                    final_col = column;
                }
                if (final_col != null)
                {
                    final_col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }

            BindingSource bs = null;
            if (DataBindings.Count != 0)
            {
                bs = DataBindings[0].DataSource as BindingSource;
            }


            // Attribute lookup only runs when the first binding's source is a BindingSource with
            // at least one item, because reflection uses bs.Current.
            if ((bs != null) && (bs.Count != 0))
            {
                _dataObject = (bs.DataSource as IDataServiceObject);
                _tag = DataBindings[0].BindingMemberInfo.BindingField;

                if (_tag != null)
                {
                    // Matching ignores case, and the first member found is taken. A bound field
                    // with no public member throws an index error.
                    System.Reflection.MemberInfo mi = bs.Current.GetType().GetMember(_tag, System.Reflection.BindingFlags.IgnoreCase |
                                        System.Reflection.BindingFlags.Instance |
                                        System.Reflection.BindingFlags.Static |
                                        System.Reflection.BindingFlags.Public)[0];


                    object[] attributes = mi.GetCustomAttributes(false);
                    foreach (object o in attributes)
                    {
                        //It's the validation attribute
                        if (o.GetType() == typeof(ControlIntegerRangeValidationAttribute))
                        {
                            _validityAttribute = o;
                        }
                        else if (o.GetType() == typeof(ToolTipTextAttribute))
                        {
                            if (_formToolTip != null)
                            {
                                ToolTipTextAttribute tip = o as ToolTipTextAttribute;
                                _formToolTip.SetToolTip(this, tip.Text);
                            }
                        }
                        else if (o.GetType() == typeof(HelpProviderTextAttribute))
                        {
                            if (_formHelpProvider != null)
                            {
                                HelpProviderTextAttribute help = o as HelpProviderTextAttribute;
                                _formHelpProvider.SetHelpKeyword(this, help.Keyword);
                                _formHelpProvider.SetHelpNavigator(this, help.HelpNavigator);
                                _formHelpProvider.SetHelpString(this, help.HelpString);
                                _formHelpProvider.SetShowHelp(this, true);
                            }
                        }
                        else if (o.GetType() == typeof(EnableImeAttribute))
                        {
                            this.ImeMode = (o as EnableImeAttribute).Mode;
                        }
                        else if (o.GetType() == typeof(DisableImeAttribute))
                        {
                            this.ImeMode = System.Windows.Forms.ImeMode.Off;
                        }
                    }
                }
            }
        }

        private void DataGridView_DoubleClick(object sender, EventArgs e)
        {
            //Force the cell value to change by moving off it
            EndEdit();
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void DataGridView_Validating(object sender, CancelEventArgs e)
        {
            if (_formErrorProvider != null)
            {
                _formErrorProvider.SetError(this, "");
            }

            Boolean eventCustomValidationHandled = false;

            if (OnLocalValidation != null)
            {
                OnLocalValidation(sender, e);

                // When a local handler is present, it replaces the built-in range check.
                // _validityAttribute only ever holds the range attribute, so this condition is
                // always true.
                if (_validityAttribute == null || (_validityAttribute.GetType() == typeof(ControlIntegerRangeValidationAttribute)))
                {
                    eventCustomValidationHandled = true;
                }
            }

            if (_validityAttribute != null && (_validityAttribute.GetType() == typeof(ControlIntegerRangeValidationAttribute)))
            {
                if (!eventCustomValidationHandled)
                {
                    ControlIntegerRangeValidationAttribute cvr = _validityAttribute as ControlIntegerRangeValidationAttribute;

                    long lng;
                    // The grid's Text is parsed as a whole number. Text that is not a number shows
                    // the invalid-value error but never cancels, even when EnableCancel is set.
                    if (long.TryParse(this.Text, out lng))
                    {
                        // Minimum and Maximum are allowed values. Only values outside them are
                        // errors.
                        if ((lng < cvr.Minimum) || (lng > cvr.Maximum))
                        {
                            // Set the cancel property if the set flag is true
                            if (_enableCancel)
                            {
                                // Keeps focus in the grid only when EnableCancel is set. Otherwise
                                // the error shows but the user can move on.
                                e.Cancel = true;
                            }
                            if (_formErrorProvider != null)
                            {
                                _formErrorProvider.SetError(this, _outOfRangeErrorText);
                            }
                        }
                    }
                    else
                    {
                        if (_formErrorProvider != null)
                        {
                            _formErrorProvider.SetError(this, _invalidValueText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the row whose index cell text, or whose drop-down value at the same row
        /// position, equals the object's property after trimming both. Returns -1 when no row
        /// matches. The first identifying column that finds a row wins.
        /// </summary>
        private int FindDataServiceObjectRow(IDataServiceObject dso)
        {
            int rowWanted = -1;
            if (Rows.Count > 0)
            {
                // Retrieving the identifying markers for the record
                // For most cases, there should be ONE identifying column. 
                // If this is not true, we need to get the full list into a list.
                // Most use the index, and this will return one as long as the gui
                // is sorted with an ascending index, otherwise we have to get serious.
                // Or get a index column and hide it.
                for (int identifiedColumn = 0; rowWanted < 0 && identifiedColumn < _columns.Count; identifiedColumn++)
                {
                    SelectionColumn colOfIdentifyingRow = _columns[identifiedColumn];
                    if ((colOfIdentifyingRow.GridColumnType == SelectionColumnGridColType.Index) ||
                        (colOfIdentifyingRow.GridColumnType == SelectionColumnGridColType.RelativeDropDownColType))
                    {
                        // The object's property for an identifying column must not be null,
                        // because ToString is called on it.
                        object o = dso.Property[colOfIdentifyingRow.Tag];
                        for (int r = 0; r < Rows.Count; r++)
                        {
                            if ((colOfIdentifyingRow.GridColumnType == SelectionColumnGridColType.Index &&
                                Rows[r].Cells[identifiedColumn].Value != null &&
                                o.ToString().Trim() == Rows[r].Cells[identifiedColumn].Value.ToString().Trim()) ||
                                (colOfIdentifyingRow.GridColumnType == SelectionColumnGridColType.RelativeDropDownColType &&
                                colOfIdentifyingRow.GridValues.Count > r &&
                                o.ToString().Trim() == colOfIdentifyingRow.GridValues[r].Value.ToString().Trim()))
                            {
                                rowWanted = r;
                                break;
                            }
                        }
                    }
                }
            }

            return rowWanted;
        }

        /// <summary>
        /// Binds the object to the row and then shows its values. Setting cell values raises
        /// CellValueChanged. Because the Tag is set first, ticking the enable cell finds an
        /// existing object and creates nothing.
        /// </summary>
        private void SetDataServiceObject(IDataServiceObject dso, int rowIndex)
        {
            Rows[rowIndex].Tag = dso;

            // Loop through the columns and set the value for each column
            for (int i = 0; i < _columns.Count; i++)
            {
                if (_columns[i].GridColumnType == SelectionColumnGridColType.String)
                {
                    Rows[rowIndex].Cells[i].Value = dso.Property[_columns[i].Tag];
                }
                else if (_columns[i].GridColumnType == SelectionColumnGridColType.EditButton)
                {
                    // A button column with an empty Tag shows the same default "..." as in
                    // LookupAttributes.
                    Rows[rowIndex].Cells[i].Value = string.IsNullOrEmpty(_columns[i].Tag) ? "..." : _columns[i].Tag;
                }
                else if (_columns[i].GridColumnType == SelectionColumnGridColType.Configured)
                {
                    //13190 - everything is editable and enabled, since the 'break out' of selectionfloating grid columns has been
                    //  removed to allow multi-selection, the called code here depended on the block below executing...
                    bool bvalue = true;

                    DataGridViewRow r = Rows[rowIndex];
                    DataGridViewCheckBoxCell c = r.Cells[i] as DataGridViewCheckBoxCell;

                    // A bound row is always shown as ticked, and its template cells are locked to
                    // match.
                    c.Value = bvalue;
                    for (int ii = 0; ii < _columns.Count; ii++)
                    {
                        if (_columns[ii].GridColumnType == SelectionColumnGridColType.Template)
                        {
                            r.Cells[ii].ReadOnly = bvalue;
                        }
                    }
                }
                else if (_columns[i].GridColumnType == SelectionColumnGridColType.Index && _columns[i].Tag != null)
                {
                    Rows[rowIndex].Cells[i].Value = dso.Property[_columns[i].Tag];
                }
            }
        }

        /// <summary>
        /// Loads a given data service object into the grid view
        /// </summary>
        /// <param name="dso">The object which we need to add (or update a row for)</param>
        /// <returns>true if a matching row was found and set.</returns>
        public bool SetDataServiceObject(IDataServiceObject dso)
        {
            bool objectSet = false;

            int rowIndex = FindDataServiceObjectRow(dso);

            if (rowIndex >= 0)
            {
                this.SetDataServiceObject(dso, rowIndex);
                objectSet = true;
            }

            return objectSet;
        }

        /// <summary>
        /// Loads a given data service object into the grid view, ignoring the 
        /// resource type setting.
        /// </summary>
        /// <param name="dso">The object which we need to add (or update a row for)</param>
        /// <param name="allowAppend">if true, then we will grow the table if we cant locate a matching row</param>
        /// <returns>The rowIndex of the added row.</returns>
        public int SetDataServiceObject(IDataServiceObject dso, bool allowAppend)
        {
            int rowIndex = FindDataServiceObjectRow(dso);
            // A non-short-circuit & is used, so both sides are always evaluated. The result is the
            // same as with && here.
            if (rowIndex < 0 & allowAppend)
            {
                // Need to add a new row
                rowIndex = this.Rows.Add(1);
                _gridRows++;
            }

            if (rowIndex >= 0)
            {
                this.SetDataServiceObject(dso, rowIndex);
            }
            return rowIndex;
        }

        /// <summary>
        /// Will make all table cells non editable ensurring that all calls to add new rows will also disable any 
        /// unapplicable cells
        /// </summary>
        public void MakeReadOnly()
        {
            // Loop through the columns and set them to read only
            for (int i = 0; i < this.Columns.Count; i++)
            {
                // Only existing columns are locked. Columns added later, for example by a Reset
                // that rebuilds them, are editable again.
                this.Columns[i].ReadOnly = true;
            }
        }
    }
}
