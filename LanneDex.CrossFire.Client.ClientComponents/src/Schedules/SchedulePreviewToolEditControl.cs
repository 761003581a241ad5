using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
    /// <summary>
    /// The preview of a schedule's activation times: from the chosen day, for that day or (checked)
    /// the following week, the server computes when the schedule turns each device (or the host
    /// server alone when no devices are chosen) on and off; the times are listed by device. The
    /// operator's day and range are kept in UserSelections.
    /// </summary>
    public class SchedulePreviewToolEditControl : Form
    {
        private const string ServiceInterface = "LanneDex.CrossFire.Common.Objects.IComputeScheduleActivationTimes";

        private readonly DateTimePicker _startingDate = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly System.Windows.Forms.CheckBox _testEntireWeek = new System.Windows.Forms.CheckBox { AutoSize = true };
        private readonly System.Windows.Forms.Button _test = new System.Windows.Forms.Button { AutoSize = true };
        private readonly ListView _times = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly FlowLayoutPanel _options = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        private SchedulePreviewToolEditControlUserSettings _userSelections = new SchedulePreviewToolEditControlUserSettings();
        private bool _longRange;

        public SchedulePreviewToolEditControl()
        {
            _test.Text = Resources.Test;
            _testEntireWeek.Text = Resources.TestEntireWeek;
            _times.Columns.Add(Resources.Name, 250);
            _times.Columns.Add(Resources.StartTime, 200);
            _times.Columns.Add(string.Empty, 100);
            _options.Controls.AddRange(new Control[] { _startingDate, _testEntireWeek, _test });
            Controls.Add(_times);
            Controls.Add(_options);
            _test.Click += (sender, e) => RunTest();
            FormClosing += (sender, e) => KeepSelections();
        }

        /// <summary>
        /// The schedule previewed (a time specification or a recurring schedule).
        /// </summary>
        public IDataServiceObject DataObject { get; set; }

        /// <summary>
        /// The operator's choices: shown on setting, and updated as the dialog closes.
        /// </summary>
        public SchedulePreviewToolEditControlUserSettings UserSelections
        {
            get { return _userSelections; }
            set
            {
                _userSelections = value ?? new SchedulePreviewToolEditControlUserSettings();
                _startingDate.Value = _userSelections.StartingDateToTest;
                _testEntireWeek.Checked = _userSelections.TestEntireWeek;
            }
        }

        /// <summary>
        /// The text of the range check box; given for a schedule that recurs, whose range is then
        /// the next 90 days rather than the week.
        /// </summary>
        public string CheckBoxTestEntireWeekText
        {
            get { return _testEntireWeek.Text; }
            set
            {
                _testEntireWeek.Text = value;
                _longRange = true;
            }
        }

        private void KeepSelections()
        {
            _userSelections.StartingDateToTest = _startingDate.Value.Date;
            _userSelections.TestEntireWeek = _testEntireWeek.Checked;
        }

        private void RunTest()
        {
            ScheduleBase schedule = DataObject as ScheduleBase;
            if (schedule == null)
            {
                return;
            }
            KeepSelections();
            DateTime start = _userSelections.StartingDateToTest;
            DateTime end = start.AddDays(_userSelections.TestEntireWeek ? (_longRange ? 90 : 7) : 1);
            List<DeviceSchedule> devices = _userSelections.DeviceSchedules != null && _userSelections.DeviceSchedules.Count > 0
                ? _userSelections.DeviceSchedules.ToList()
                : new List<DeviceSchedule> { new DeviceScheduleHostServer(schedule) };
            string method = schedule is RecurringSchedule ? "ComputeRecurringScheduleActivationTimes" : "ComputeScheduleActivationTimes";

            Cursor.Current = Cursors.WaitCursor;
            _times.Items.Clear();
            string traceMessage = string.Empty;
            string errorMessage = string.Empty;
            List<DeviceScheduleInfo> results;
            if (!DataUtilities.DataServiceLayerHelper.PerformServiceRequest(ServiceInterface, method, new object[] { start, end, devices }, ref traceMessage, ref errorMessage, out results))
            {
                MessageBox.Show(this, errorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (DeviceScheduleInfo device in results ?? new List<DeviceScheduleInfo>())
            {
                string name = device.DeviceSchedule != null ? device.DeviceSchedule.Name : device.DeviceId;
                foreach (DeviceScheduleInfoTime time in device.DeviceTimeline.OrderBy(t => t.StartTime))
                {
                    _times.Items.Add(new ListViewItem(new[] { name, time.StartTime.ToString("g"), time.Enabled ? "\u2713" : "\u2717" }));
                }
            }
            _userSelections.DevicesToTest = results ?? new List<DeviceScheduleInfo>();
        }
    }
}
