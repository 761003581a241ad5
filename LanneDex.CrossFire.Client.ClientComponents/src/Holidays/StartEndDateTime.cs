using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents.Holidays
{
    /// <summary>
    /// The dates and times a non-recurring holiday starts and ends.
    /// </summary>
    public class StartEndDateTime : HolidayPartControl
    {
        private readonly DateTimePicker _start = new DateTimePicker();
        private readonly DateTimePicker _end = new DateTimePicker();

        public StartEndDateTime()
        {
            foreach (DateTimePicker picker in new[] { _start, _end })
            {
                picker.Format = DateTimePickerFormat.Custom;
                picker.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                    System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
                picker.ValueChanged += OnValueChanged;
            }
            FlowLayoutPanel layout = new FlowLayoutPanel { Dock = DockStyle.Fill };
            layout.Controls.Add(_start);
            layout.Controls.Add(_end);
            Controls.Add(layout);
        }

        /// <summary>
        /// Shows the holiday's start and end; a new holiday starts as the whole of today.
        /// </summary>
        public void InitializeControl(bool initAsNewObject)
        {
            IHoliday holiday = Holiday;
            if (initAsNewObject || holiday == null || holiday.End <= holiday.Start)
            {
                InitNonRecurrance();
            }
            else
            {
                _start.Value = holiday.Start;
                _end.Value = holiday.End;
            }
        }

        /// <summary>
        /// Resets the span to the whole of today.
        /// </summary>
        public void InitNonRecurrance()
        {
            _start.Value = DateTime.Today;
            _end.Value = DateTime.Today.AddDays(1).AddMinutes(-1);
        }

        /// <summary>
        /// Whether the span is out of range: its end not after its start.
        /// </summary>
        public bool IsDurationOutRange()
        {
            return _end.Value <= _start.Value;
        }

        protected override void Save(IHoliday holiday)
        {
            holiday.Start = _start.Value;
            holiday.End = _end.Value;
        }
    }
}
