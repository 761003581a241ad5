/*
 * Edits a manual action's priority, start time, optional end time and instructions as a client
 * component editor. Setting DataObject copies the object's properties into the controls, clamping
 * or defaulting values the controls cannot show. Edits go back to the object only in Saving.
 * Saving first checks the instructions rule and the time order, and cancels the save when either
 * check fails. Times are shown in local time and stored in UTC.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.ManualAction
{
    using System;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;

    /// <summary>
    /// The editor of a manual action: its priority, the time it starts and, when timed, the
    /// time it ends, and the operator's instructions, which must be given when the selected
    /// objects require them.
    /// </summary>
    public class ManualActionEditor : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        private readonly BindingSource _bindingSource = new BindingSource();
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly ClientComponentFormBehavior _behavior = new ClientComponentFormBehavior();
        private readonly NumericUpDown _priority = new NumericUpDown();
        private readonly DateTimePicker _startTime = new DateTimePicker();
        private readonly CheckBox _timed = new CheckBox();
        private readonly DateTimePicker _endTime = new DateTimePicker();
        private readonly TextBox _instructions = new TextBox();
        /// <summary>
        /// Set once by the caller at construction; Saving rejects blank instructions only when it
        /// is true.
        /// </summary>
        private readonly bool _instructionsRequired;
        private IDataServiceObject _dataObject;

        /// <param name="moduleType">The OwnerActionBehavior value of the selected objects.</param>
        /// <param name="instructions">Whether the selected objects require instructions.</param>
        public ManualActionEditor(int moduleType, bool instructions)
        {
            ModuleType = moduleType;
            _instructionsRequired = instructions;
            _behavior.Sizable = true;

            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Minimum and DecimalPlaces keep their defaults, so the priority is a whole number
            // from 0 to 1000.
            _priority.Maximum = 1000;
            _startTime.Format = _endTime.Format = DateTimePickerFormat.Custom;
            // Both pickers use the culture's full date and time pattern, so the time of day can be
            // edited as well as the date.
            _startTime.CustomFormat = _endTime.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FullDateTimePattern;
            _timed.Text = "Ends at";
            // The end picker is editable only while Ends at is checked, and the handler keeps the
            // two in step.
            _endTime.Enabled = false;
            _timed.CheckedChanged += delegate { _endTime.Enabled = _timed.Checked; };
            _instructions.Multiline = true;
            _instructions.ScrollBars = ScrollBars.Vertical;
            _instructions.Dock = DockStyle.Fill;
            AddRow(layout, new Label { Text = "Priority", AutoSize = true }, _priority);
            AddRow(layout, new Label { Text = "Starts at", AutoSize = true }, _startTime);
            AddRow(layout, _timed, _endTime);
            // The first three rows (priority, start, end) size to their content, and the
            // instructions row takes all remaining height.
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            AddRow(layout, new Label { Text = "Instructions", AutoSize = true }, _instructions);
            Controls.Add(layout);
            // ContainerControl tells the error provider which control's children it marks.
            _errorProvider.ContainerControl = this;
            Size = new System.Drawing.Size(450, 300);
        }

        /// <summary>
        /// Gets the OwnerActionBehavior value of the objects the action is for.
        /// </summary>
        public int ModuleType { get; private set; }

        /// <summary>
        /// Gets or sets the cause list operation that the action offers (0 for none).
        /// </summary>
        public int SupportCauseList { get; set; }

        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace(@"help\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return string.Empty; }
        }

        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                _dataObject = value;
                // The BindingSource only holds the object for the host through
                // ComponentBindingSource; no control here is bound to it.
                _bindingSource.DataSource = value;
                if (value != null)
                {
                    // A missing priority counts as 0, and the value is clamped to the picker's
                    // range: 1500 shows as 1000, and -3 shows as 0.
                    _priority.Value = Math.Min(_priority.Maximum, Math.Max(0, Convert.ToDecimal(value.Property["Priority"] ?? 0)));
                    object start = value.Property["StartTime"];
                    // A start that is not a DateTime later than the picker's minimum, such as
                    // DateTime.MinValue, shows as now, because the picker cannot hold earlier
                    // values.
                    _startTime.Value = start is DateTime && (DateTime)start > DateTimePicker.MinimumDateTime ? ((DateTime)start).ToLocalTime() : DateTime.Now;
                    object end = value.Property["EndTime"];
                    // An end counts as set only when it lies strictly inside the picker's range.
                    // Otherwise Ends at is unchecked and the end picker starts at the start time.
                    _timed.Checked = end is DateTime && (DateTime)end > DateTimePicker.MinimumDateTime && (DateTime)end < DateTimePicker.MaximumDateTime;
                    _endTime.Value = _timed.Checked ? ((DateTime)end).ToLocalTime() : _startTime.Value;
                    _instructions.Text = value.Property["Instructions"] as string ?? string.Empty;
                }
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return _errorProvider; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return _helpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return _toolTip; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return _bindingSource; }
        }

        /// <summary>
        /// Gets the behavior of the editor's window; the same instance on every read, so the
        /// title its component sets stays.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get { return _behavior; }
        }

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            _errorProvider.Clear();
            // Marks from an earlier attempt are cleared first. The checks then run in order and
            // stop at the first failure, marking only that control.
            if (_instructionsRequired && string.IsNullOrWhiteSpace(_instructions.Text))
            {
                _errorProvider.SetError(_instructions, "Instructions are required.");
                args.CancelArgs.Cancel = true;
                return;
            }
            // An end equal to the start is rejected too. The two times are compared in local time,
            // as the pickers hold them.
            if (_timed.Checked && _endTime.Value <= _startTime.Value)
            {
                _errorProvider.SetError(_endTime, "The end must be after the start.");
                args.CancelArgs.Cancel = true;
                return;
            }
            // Validation runs even without a data object, but with none, nothing is written.
            if (_dataObject == null)
            {
                return;
            }

            // The priority is stored as an int, which loses nothing because the picker has no
            // decimal places.
            _dataObject.Property["Priority"] = (int)_priority.Value;
            // The time is stored in UTC, the inverse of the ToLocalTime used when loading.
            _dataObject.Property["StartTime"] = _startTime.Value.ToUniversalTime();
            // EndTime is written only while Ends at is checked; otherwise the value stored on the
            // object is left as it was.
            if (_timed.Checked)
            {
                _dataObject.Property["EndTime"] = _endTime.Value.ToUniversalTime();
            }
            _dataObject.Property["Instructions"] = _instructions.Text;
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Canceled(object sender, EventArgs args)
        {
            // Cancel only clears the error marks; the controls keep their values until DataObject
            // is set again.
            _errorProvider.Clear();
        }

        private static void AddRow(TableLayoutPanel layout, Control label, Control editor)
        {
            editor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            layout.Controls.Add(label);
            layout.Controls.Add(editor);
        }
    }
}
