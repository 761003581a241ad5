/*
 * Edits which days of the week a weekly holiday falls on, with seven check boxes ordered Monday to
 * Sunday. InitializeControl loads the boxes from the holiday the base class exposes, and Save,
 * reached through the base class's Saving, writes them back. Each box's change event marks the
 * part changed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents.Holidays
{
    /// <summary>
    /// The days of the week a weekly holiday falls on, one check box a day.
    /// </summary>
    public class RecurrencePatternWeekly : HolidayPartControl
    {
        /// <summary>
        /// Monday to Sunday. Index i here is check box _days[i], and Save relies on this order for
        /// its fixed indices 0 to 6.
        /// </summary>
        private static readonly DaysOfWeekTypes[] Days = { DaysOfWeekTypes.Monday, DaysOfWeekTypes.Tuesday, DaysOfWeekTypes.Wednesday, DaysOfWeekTypes.Thursday, DaysOfWeekTypes.Friday, DaysOfWeekTypes.Saturday, DaysOfWeekTypes.Sunday };
        private readonly CheckBox[] _days;

        public RecurrencePatternWeekly()
        {
            FlowLayoutPanel layout = new FlowLayoutPanel { Dock = DockStyle.Fill };
            // Each label is the current culture's name for the DayOfWeek that has the same integer
            // value as the DaysOfWeekTypes entry.
            _days = Days.Select(day => new CheckBox
            {
                Text = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)(int)day),
                AutoSize = true
            }).ToArray();
            foreach (CheckBox box in _days)
            {
                box.CheckedChanged += OnValueChanged;
                layout.Controls.Add(box);
            }
            Controls.Add(layout);
        }

        /// <summary>
        /// Checks the days the holiday falls on.
        /// </summary>
        public void InitializeControl()
        {
            IHoliday holiday = Holiday;
            for (int i = 0; i < Days.Length; i++)
            {
                // With no holiday, every box is cleared. Any box whose state changes here raises
                // CheckedChanged and so marks the part changed.
                _days[i].Checked = holiday != null && holiday.DayIsSelected(Days[i]);
            }
        }

        /// <summary>
        /// Clears the day selection.
        /// </summary>
        public void InitWeekly()
        {
            foreach (CheckBox box in _days)
            {
                box.Checked = false;
            }
        }

        /// <summary>
        /// Whether any day is checked.
        /// </summary>
        public bool IsWeekSelected()
        {
            // InitWeekly unchecks everything, after which this returns false until a day is
            // checked again.
            return _days.Any(box => box.Checked);
        }

        protected override void Save(IHoliday holiday)
        {
            holiday.Monday = _days[0].Checked;
            holiday.Tuesday = _days[1].Checked;
            holiday.Wednesday = _days[2].Checked;
            holiday.Thursday = _days[3].Checked;
            holiday.Friday = _days[4].Checked;
            holiday.Saturday = _days[5].Checked;
            holiday.Sunday = _days[6].Checked;
        }
    }
}
