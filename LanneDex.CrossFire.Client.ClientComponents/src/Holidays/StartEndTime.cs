using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents.Holidays
{
    /// <summary>
    /// The daily time span of a recurring holiday: its start and end times of day.
    /// </summary>
    public class StartEndTime : HolidayPartControl
    {
        private readonly DateTimePicker _start = new DateTimePicker();
        private readonly DateTimePicker _end = new DateTimePicker();

        public StartEndTime()
        {
            foreach (DateTimePicker picker in new[] { _start, _end })
            {
                picker.Format = DateTimePickerFormat.Time;
                picker.ShowUpDown = true;
                picker.ValueChanged += OnValueChanged;
            }
            FlowLayoutPanel layout = new FlowLayoutPanel { Dock = DockStyle.Fill };
            layout.Controls.Add(_start);
            layout.Controls.Add(_end);
            Controls.Add(layout);
        }

        /// <summary>
        /// Shows the holiday's start and end times (the whole day while it has none).
        /// </summary>
        public void InitializeControl()
        {
            IHoliday holiday = Holiday;
            DateTime start = DateTime.Today, end = DateTime.Today.AddDays(1).AddSeconds(-1);
            if (holiday != null && holiday.End > holiday.Start)
            {
                start = DateTime.Today.Add(holiday.Start.TimeOfDay);
                end = DateTime.Today.Add(holiday.End.TimeOfDay);
            }
            _start.Value = start;
            _end.Value = end;
        }

        /// <summary>
        /// Whether the end time is after the start time.
        /// </summary>
        public bool IsPositiveDuration()
        {
            return _end.Value.TimeOfDay > _start.Value.TimeOfDay;
        }

        protected override void Save(IHoliday holiday)
        {
            holiday.Start = DateTime.Today.Add(_start.Value.TimeOfDay);
            holiday.End = DateTime.Today.Add(_end.Value.TimeOfDay);
        }
    }
}
