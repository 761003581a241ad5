/*
 * Lets the user pick which of the twelve months a holiday recurs in and which day in each month:
 * either a fixed day number or an occurrence of a day of the week. The constructor builds the
 * controls and wires every change event to the base class's changed flag. InitMonthly fills the
 * lists through InitializeControl, then shows either the holiday's values or the defaults. The
 * public query methods read only the current control state. Save writes each month check box, by
 * reflection, into the IHoliday property named after that month, then sets the pattern fields
 * according to the chosen radio button.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LabeledItem = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.LabeledItem;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents.Holidays
{
    /// <summary>
    /// The months a monthly/yearly holiday falls in, and the day in each: a day of the month, or an
    /// occurrence of a day of the week (the first Monday, the last Friday, ...).
    /// </summary>
    public class RecurrencePatternMonthly : HolidayPartControl
    {
        /// <summary>
        /// Index i holds month i + 1, the same mapping that the constructor, InitMonthly,
        /// ValidDates and Save all use.
        /// </summary>
        private readonly CheckBox[] _months = new CheckBox[12];
        private readonly RadioButton _byDayOfMonth = new RadioButton { AutoSize = true };
        private readonly RadioButton _byOccurrence = new RadioButton { AutoSize = true };
        /// <summary>
        /// The 1 to 31 range is why InitMonthly falls back to 1 for a stored day outside it, since
        /// Value rejects values beyond Minimum and Maximum.
        /// </summary>
        private readonly NumericUpDown _dayOfMonth = new NumericUpDown { Minimum = 1, Maximum = 31, Width = 50 };
        private readonly ComboBox _occurrence = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox _dayOfWeek = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public RecurrencePatternMonthly()
        {
            FlowLayoutPanel layout = new FlowLayoutPanel { Dock = DockStyle.Fill };
            for (int i = 0; i < 12; i++)
            {
                // Labels use current-culture month names, while MonthProperty uses invariant
                // names, so the display language does not change which property is read or
                // written.
                _months[i] = new CheckBox { Text = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i + 1), AutoSize = true };
                _months[i].CheckedChanged += OnValueChanged;
                layout.Controls.Add(_months[i]);
            }
            // The break after December puts the day-of-month row on a new line.
            layout.SetFlowBreak(_months[11], true);
            _byDayOfMonth.Text = CoreName("HolidayDayOfMonth");
            _byOccurrence.Text = CoreName("HolidayDayOccurrence");
            _byDayOfMonth.CheckedChanged += OnValueChanged;
            _byOccurrence.CheckedChanged += OnValueChanged;
            _dayOfMonth.ValueChanged += OnValueChanged;
            _occurrence.SelectedIndexChanged += OnValueChanged;
            _dayOfWeek.SelectedIndexChanged += OnValueChanged;
            layout.Controls.Add(_byDayOfMonth);
            layout.Controls.Add(_dayOfMonth);
            // This break starts the occurrence row on its own line.
            layout.SetFlowBreak(_dayOfMonth, true);
            layout.Controls.Add(_byOccurrence);
            layout.Controls.Add(_occurrence);
            layout.Controls.Add(_dayOfWeek);
            Controls.Add(layout);
        }

        private static string CoreName(string propertyName)
        {
            return LanneDex.CrossFire.Common.Core.CoreUtilities.GetTranslatedPropertyName(typeof(LanneDex.CrossFire.Common.Objects.Holiday), propertyName);
        }

        private static PropertyInfo MonthProperty(int month)
        {
            // Month 1 gives "January" in the invariant culture; the callers expect IHoliday to
            // have a bool property with that name.
            return typeof(IHoliday).GetProperty(CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(month));
        }

        /// <summary>
        /// Fills the occurrence and day-of-the-week lists.
        /// </summary>
        public void InitializeControl()
        {
            // The guard keeps repeated calls, one per InitMonthly, from adding duplicate items.
            if (_occurrence.Items.Count == 0)
            {
                // Unknown is left out of the list, so the only way to get Unknown back is to have
                // nothing selected.
                _occurrence.Items.AddRange(LabeledItem.GetItems(typeof(DayOccurrenceTypes)).Where(item => (DayOccurrenceTypes)item.ItemData != DayOccurrenceTypes.Unknown).ToArray());
                foreach (DaysOfWeekTypes day in new[] { DaysOfWeekTypes.Monday, DaysOfWeekTypes.Tuesday, DaysOfWeekTypes.Wednesday, DaysOfWeekTypes.Thursday, DaysOfWeekTypes.Friday, DaysOfWeekTypes.Saturday, DaysOfWeekTypes.Sunday })
                {
                    // The items are listed Monday first, and each one's label comes from casting
                    // the enum's numeric value to System.DayOfWeek.
                    _dayOfWeek.Items.Add(new LabeledItem(CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)(int)day), day));
                }
            }
        }

        /// <summary>
        /// Shows the holiday's months and day; with <paramref name="reset"/> (or no holiday) clears
        /// the months and starts on the first day of the month.
        /// </summary>
        public void InitMonthly(bool reset)
        {
            InitializeControl();
            IHoliday holiday = Holiday;
            // If this is false, because of a reset or because there is no holiday, every control
            // takes its default below.
            bool load = !reset && holiday != null;
            for (int i = 0; i < 12; i++)
            {
                _months[i].Checked = load && (bool)MonthProperty(i + 1).GetValue(holiday, null);
            }
            // Only DayOccurrence selects the occurrence button; any other stored pattern shows as
            // a day of the month.
            bool byOccurrence = load && holiday.RecurrencePattern == HolidayRecurrencePattern.DayOccurrence;
            _byOccurrence.Checked = byOccurrence;
            _byDayOfMonth.Checked = !byOccurrence;
            // For example, a stored 0 or 40 is shown as 1.
            _dayOfMonth.Value = load && holiday.HolidayDayOfMonth >= 1 && holiday.HolidayDayOfMonth <= 31 ? holiday.HolidayDayOfMonth : 1;
            // With no holiday loaded, the selection is null, which SelectedOccurrence reads as
            // Unknown.
            _occurrence.SelectedItem = load ? new LabeledItem(null, holiday.HolidayDayOccurrence) : null;
            _dayOfWeek.SelectedItem = load ? new LabeledItem(null, holiday.DayOfWeek) : null;
        }

        /// <summary>
        /// Whether any month is checked.
        /// </summary>
        public bool IsMonthSelected()
        {
            return _months.Any(box => box.Checked);
        }

        /// <summary>
        /// Whether the day is given as an occurrence of a day of the week.
        /// </summary>
        public bool IsOccurenceChecked()
        {
            return _byOccurrence.Checked;
        }

        /// <summary>
        /// Whether no occurrence (first, second, ..., last) is chosen.
        /// </summary>
        public bool IsUnknownOccurrence()
        {
            return SelectedOccurrence == DayOccurrenceTypes.Unknown;
        }

        /// <summary>
        /// Whether the occurrence names no day of the week.
        /// </summary>
        public bool IsWeekOccurence()
        {
            return SelectedDayOfWeek == DaysOfWeekTypes.Unknown_;
        }

        /// <summary>
        /// Whether the day of the month exists in every checked month (the 29th of February
        /// counts, for leap years); an occurrence is always valid.
        /// </summary>
        public bool ValidDates()
        {
            if (!_byDayOfMonth.Checked)
            {
                return true;
            }
            int day = (int)_dayOfMonth.Value;
            for (int i = 0; i < 12; i++)
            {
                // 2000 is a leap year, so February allows 29. For example, day 29 with February
                // checked passes, day 30 fails, and day 31 with April checked fails.
                if (_months[i].Checked && day > DateTime.DaysInMonth(2000, i + 1))
                {
                    return false;
                }
            }
            return true;
        }

        private DayOccurrenceTypes SelectedOccurrence
        {
            get
            {
                LabeledItem item = _occurrence.SelectedItem as LabeledItem;
                // An empty selection maps to Unknown, which IsUnknownOccurrence reports.
                return item == null ? DayOccurrenceTypes.Unknown : (DayOccurrenceTypes)item.ItemData;
            }
        }

        private DaysOfWeekTypes SelectedDayOfWeek
        {
            get
            {
                LabeledItem item = _dayOfWeek.SelectedItem as LabeledItem;
                return item == null ? DaysOfWeekTypes.Unknown_ : (DaysOfWeekTypes)item.ItemData;
            }
        }

        protected override void Save(IHoliday holiday)
        {
            for (int i = 0; i < 12; i++)
            {
                // Every month is written, so unchecked months are stored as false.
                MonthProperty(i + 1).SetValue(holiday, _months[i].Checked, null);
            }
            if (_byOccurrence.Checked)
            {
                holiday.RecurrencePattern = HolidayRecurrencePattern.DayOccurrence;
                holiday.HolidayDayOccurrence = SelectedOccurrence;
                holiday.DayOfWeek = SelectedDayOfWeek;
            }
            else
            {
                holiday.RecurrencePattern = HolidayRecurrencePattern.DayOfMonth;
                // This cast cannot overflow, because the control's maximum is 31.
                holiday.HolidayDayOfMonth = (short)_dayOfMonth.Value;
                // The occurrence is cleared, but the holiday's DayOfWeek is left unchanged.
                holiday.HolidayDayOccurrence = DayOccurrenceTypes.Unknown;
            }
        }
    }
}
