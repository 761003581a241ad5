namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Interfaces;

    /// <summary>
    /// The edit forms' date and time picker: a WinForms picker that shows a date, a time or both (DateTimePickerControlType),
    /// shows nothing while its value is the "no date" value (NullDate), works as the editing control of a grid cell, and
    /// loads from and saves to the property of the edited object that its first data binding names.
    /// </summary>
    [ToolboxItem(true)]
    public class DateTimePicker : System.Windows.Forms.DateTimePicker, ICrossfireUserControl, IDataGridViewEditingControl
    {
        /// <summary>
        /// What the picker shows and lets the operator edit.
        /// </summary>
        public enum DateTimePickerType
        {
            Default,
            Date,
            DateOnly,
            DateTime,
            DATETIME,
            MMDDYYYY,
            Time,
            TimeOnly,
            TimePeriodPicker,
            DateTimePicker,
            TypeDateTimePicker,
            // the handheld's reload time (107)
            TypeUserDateTime,
        }

        private DateTimePickerType _controlType = DateTimePickerType.Default;
        /// <summary>
        /// By default "no date" is the picker's lowest allowed value.
        /// </summary>
        private DateTime _nullDate = DateTimePicker.MinimumDateTime;
        private string _customFormatNonNullDate;
        private string _returnFormat = string.Empty;
        private IDataServiceObject _dataObject;
        private string _boundProperty;
        private bool _controlChanged;
        private bool _loading;
        private bool _enableCancel = true;
        private System.Windows.Forms.DataGridView _editingGrid;
        private int _editingRowIndex;
        private bool _editingValueChanged;

        public DateTimePicker()
        {
            this.ValueChanged += new EventHandler(this.DateTimePicker_ValueChanged);
        }

        #region Properties

        [Category("Appearance")]
        [DefaultValue(DateTimePickerType.Default)]
        public DateTimePickerType DateTimePickerControlType
        {
            get { return _controlType; }
            set
            {
                _controlType = value;
                switch (value)
                {
                    case DateTimePickerType.Date:
                    case DateTimePickerType.DateOnly:
                        this.Format = DateTimePickerFormat.Short;
                        this.ShowUpDown = false;
                        break;
                    case DateTimePickerType.MMDDYYYY:
                        this.Format = DateTimePickerFormat.Custom;
                        // This format stays when the type changes later, because the date-time
                        // types fill the format only when it is empty.
                        _customFormatNonNullDate = "MM/dd/yyyy";
                        this.ShowUpDown = false;
                        break;
                    case DateTimePickerType.Time:
                    case DateTimePickerType.TimeOnly:
                    case DateTimePickerType.TimePeriodPicker:
                        this.Format = DateTimePickerFormat.Time;
                        this.ShowUpDown = true;
                        break;
                    case DateTimePickerType.DateTime:
                    case DateTimePickerType.DATETIME:
                    case DateTimePickerType.DateTimePicker:
                    case DateTimePickerType.TypeDateTimePicker:
                        this.Format = DateTimePickerFormat.Custom;
                        // The culture's short date and long time, for example "M/d/yyyy h:mm:ss
                        // tt" under en-US.
                        if (string.IsNullOrEmpty(_customFormatNonNullDate))
                        {
                            DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
                            _customFormatNonNullDate = info.ShortDatePattern + " " + info.LongTimePattern;
                        }
                        this.ShowUpDown = false;
                        break;
                }
                // Applied last, so a no-date value still shows blank after the type has set
                // Format.
                this.ApplyFormat();
            }
        }

        /// <summary>
        /// The value that stands for "no date": while the picker holds it, it shows blank.
        /// </summary>
        [Category("Behavior")]
        public DateTime NullDate
        {
            get { return _nullDate; }
            set
            {
                _nullDate = value;
                this.ApplyFormat();
            }
        }

        /// <summary>
        /// The custom format shown while the value is a real date; null keeps the picker's own Format.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(null)]
        public string CustomFormatNonNullDate
        {
            get { return _customFormatNonNullDate; }
            set
            {
                _customFormatNonNullDate = value;
                this.ApplyFormat();
            }
        }

        /// <summary>
        /// The format of the value handed to a grid cell ("" for the current culture's general format).
        /// </summary>
        [Category("Behavior")]
        [DefaultValue("")]
        public string ReturnFormat
        {
            get { return _returnFormat; }
            // Null is stored as "".
            set { _returnFormat = value ?? string.Empty; }
        }

        [Browsable(false)]
        public bool ControlChanged
        {
            get { return _controlChanged; }
            set { _controlChanged = value; }
        }

        [DefaultValue(true)]
        public bool EnableCancel
        {
            get { return _enableCancel; }
            set { _enableCancel = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                _dataObject = value;
                // Only the first binding is changed, and only once an object is set.
                if (_dataObject != null && this.DataBindings.Count > 0)
                {
                    // The control loads itself in Initialized and writes back only in Saving.
                    this.DataBindings[0].ControlUpdateMode = ControlUpdateMode.Never;
                }
            }
        }

        [Browsable(false)]
        public ErrorProvider FormErrorProvider { get; set; }

        [Browsable(false)]
        public HelpProvider FormHelpProvider { get; set; }

        [Browsable(false)]
        public ToolTip FormToolTip { get; set; }

        #endregion

        #region ICrossfireUserControl

        [Browsable(false)]
        public bool IsChanged
        {
            get { return _controlChanged; }
        }

        /// <summary>
        /// Loads the value of the bound property of the edited object; a null or out-of-range value shows as no date.
        /// </summary>
        public void Initialized()
        {
            // Only the first binding counts, and only when its source is a BindingSource with
            // items.
            BindingSource bindingSource = this.DataBindings.Count > 0 ? this.DataBindings[0].DataSource as BindingSource : null;
            if (bindingSource != null && bindingSource.Count > 0)
            {
                _boundProperty = this.DataBindings[0].BindingMemberInfo.BindingField;
                // Set through the property so that the binding's update mode is set too.
                this.DataObject = bindingSource.DataSource as IDataServiceObject;
            }
            if (_dataObject != null && !string.IsNullOrEmpty(_boundProperty))
            {
                object value = _dataObject.Property[_boundProperty];
                // Keeps the load from marking the picker changed in the ValueChanged handler.
                _loading = true;
                try
                {
                    // Value throws outside MinDate..MaxDate, hence Clamp. A value that is not a
                    // DateTime (null, DBNull) loads as the no-date value.
                    this.Value = (value is DateTime) ? this.Clamp((DateTime)value) : this.Clamp(_nullDate);
                }
                finally
                {
                    _loading = false;
                }
            }
            if (this.FormErrorProvider != null)
            {
                this.FormErrorProvider.SetError(this, string.Empty);
            }
            // Needed even when Value did not change, since no ValueChanged is raised then.
            this.ApplyFormat();
            _controlChanged = false;
        }

        /// <summary>
        /// Writes a changed value back to the bound property; no date is written as the NullDate value.
        /// </summary>
        public bool Saving()
        {
            // Writes only when enabled and changed; otherwise true is returned with nothing
            // written.
            if (this.Enabled && _dataObject != null && !string.IsNullOrEmpty(_boundProperty) && _controlChanged)
            {
                try
                {
                    // With no date, Value holds the clamped NullDate, which is NullDate itself
                    // only while NullDate lies within MinDate..MaxDate.
                    _dataObject.Property[_boundProperty] = this.Value;
                }
                catch (Exception ex)
                {
                    // Without an error provider, the exception goes to the caller instead of being
                    // shown.
                    if (this.FormErrorProvider == null)
                    {
                        throw;
                    }
                    this.FormErrorProvider.SetError(this, ex.Message);
                    return false;
                }
            }
            return true;
        }

        public void Cancel()
        {
            _enableCancel = false;
            if (this.FormErrorProvider != null)
            {
                this.FormErrorProvider.SetError(this, string.Empty);
            }
        }

        public void Reset()
        {
            this.Initialized();
        }

        #endregion

        #region IDataGridViewEditingControl

        public System.Windows.Forms.DataGridView EditingControlDataGridView
        {
            get { return _editingGrid; }
            set { _editingGrid = value; }
        }

        public object EditingControlFormattedValue
        {
            get { return this.GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting); }
            set
            {
                DateTime parsed;
                string text = value as string;
                // Text that is not a string or does not parse in the current culture leaves Value
                // unchanged.
                if (text != null && DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed))
                {
                    this.Value = this.Clamp(parsed);
                }
            }
        }

        public int EditingControlRowIndex
        {
            get { return _editingRowIndex; }
            set { _editingRowIndex = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return _editingValueChanged; }
            set { _editingValueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Compared with the clamped no-date value, because Value can never hold a NullDate
            // outside the range.
            if (this.Value == this.Clamp(_nullDate))
            {
                return string.Empty;
            }
            // "" uses the culture's general format, as DateTime.ToString does.
            return string.IsNullOrEmpty(_returnFormat)
                ? this.Value.ToString(CultureInfo.CurrentCulture)
                : this.Value.ToString(_returnFormat, CultureInfo.CurrentCulture);
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
            this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Modifiers are masked off. Arrow, Home, End and page keys stay in the picker to move
            // between its fields; other keys stay only when the grid does not want them.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        #endregion

        /// <summary>
        /// Shows blank while the value is the no-date value, the non-null format otherwise.
        /// </summary>
        private void ApplyFormat()
        {
            if (this.Value == this.Clamp(_nullDate))
            {
                // A single space shows an empty box.
                this.Format = DateTimePickerFormat.Custom;
                this.CustomFormat = " ";
            }
            else if (!string.IsNullOrEmpty(_customFormatNonNullDate))
            {
                this.Format = DateTimePickerFormat.Custom;
                this.CustomFormat = _customFormatNonNullDate;
            }
            else if (this.Format == DateTimePickerFormat.Custom && this.CustomFormat == " ")
            {
                this.Format = DateTimePickerFormat.Long;
            }
        }

        private DateTime Clamp(DateTime value)
        {
            // Example: with MinDate 1/1/1753, a value of 1/1/0001 becomes 1/1/1753.
            if (value < this.MinDate)
            {
                return this.MinDate;
            }
            return value > this.MaxDate ? this.MaxDate : value;
        }

        private void DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // Changes made while loading are not edits.
            if (_loading)
            {
                return;
            }
            _controlChanged = true;
            // A date picked after a blank one shows at once.
            this.ApplyFormat();
            if (_editingGrid != null)
            {
                _editingValueChanged = true;
                // Tells the grid the cell is dirty so that it commits the new value.
                _editingGrid.NotifyCurrentCellDirty(true);
            }
        }
    }
}
