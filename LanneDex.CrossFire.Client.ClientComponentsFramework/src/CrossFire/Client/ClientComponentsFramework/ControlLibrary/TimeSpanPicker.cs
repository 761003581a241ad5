/*
 * Lets a user pick a signed time span as a direction, a count and a unit, and exposes it as a
 * TimeSpan string through Value. Changes and key presses in the inner boxes are raised again as
 * this control's own TextChanged, KeyDown and KeyUp. Reading Value multiplies Range by RangeSign
 * in the unit given by RangeType. Writing it resets to zero days in the past, then keeps the
 * smallest nonzero unit of the parsed span.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public partial class TimeSpanPicker : UserControl
    {
        public TimeSpanPicker()
        {
            InitializeComponent();

            // The lists are filled before the selections below so those selections have items to
            // match.
            comboBoxRange.Items.AddRange(LabeledItem.GetItems(typeof(TimeSpanRange)).ToArray<LabeledItem>());
            comboBoxDirection.Items.AddRange(LabeledItem.GetItems(typeof(TimeSpanDirection)).ToArray<LabeledItem>());
            
            // Default is one day in the past: a sign of -1 selects the past direction, and Range
            // keeps only the magnitude.
            RangeType = TimeSpanRange.RangeDays;
            RangeSign = -1;
            Range     = 1;
        }

        private void InternalKeyUp(object sender, KeyEventArgs e)
        {
            OnKeyUp(e);
        }
        private void InternalKeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }
        private void InternalValueChanged(object sender, EventArgs e)
        {
            // Any change of count, unit or direction is reported as TextChanged, so listeners know
            // Value may differ.
            OnTextChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        int Range
        {
            get { return (int)this.textBoxInterval.Value; }
            // The box holds only the magnitude, from 0 to 9999, and NumericUpDown throws outside
            // that range; the sign lives in the direction list.
            set { this.textBoxInterval.Value = Math.Abs(value); }
        }

        TimeSpanRange? RangeType
        {
            get
            {
                LabeledItem item = (LabeledItem)this.comboBoxRange.SelectedItem;
                // With no unit selected this is null, and Value then reads as null.
                return (item == null ? null : (TimeSpanRange)item.ItemData);
            }
            set { this.comboBoxRange.SelectedItem = new LabeledItem(null, value); }
        }

        int RangeSign
        {
            // While the direction is hidden the sign is always +1, whatever the list holds.
            get { return (ShowDirection ? (RangeDirection == TimeSpanDirection.SpanInTheFuture ? 1 : -1) : 1); }
            // Zero counts as future.
            set { this.RangeDirection = (value < 0 ? TimeSpanDirection.SpanInThePast : TimeSpanDirection.SpanInTheFuture); }
        }

        TimeSpanDirection RangeDirection
        {
            get
            {
                LabeledItem item = (LabeledItem)this.comboBoxDirection.SelectedItem;
                // No selection reads as past.
                return (item == null ? TimeSpanDirection.SpanInThePast : (TimeSpanDirection)item.ItemData);
            }
            set { this.comboBoxDirection.SelectedItem = new LabeledItem(null, value); }
        }

        public bool ShowDirection
        {
            get { return !this.splitterMain.Panel1Collapsed; }
            set
            {
                this.splitterMain.Panel1Collapsed = !value;
                // Hiding also sets the list to future, so showing it again matches the positive
                // sign used meanwhile.
                if (!value) { this.RangeDirection = TimeSpanDirection.SpanInTheFuture; }
            }
        }

        public string Value
        {
            get
            {
                TimeSpan? _value = null;
                // For example, 3 minutes in the past gives new TimeSpan(0, -3, 0), read as
                // "-00:03:00".
                switch (RangeType)
                {
                    case TimeSpanRange.RangeSeconds:
                        _value = new TimeSpan(0, 0, Range * RangeSign); break;

                    case TimeSpanRange.RangeMinutes:
                        _value = new TimeSpan(0, Range * RangeSign, 0); break;

                    case TimeSpanRange.RangeHours:
                        _value = new TimeSpan(Range * RangeSign, 0, 0); break;

                    case TimeSpanRange.RangeDays:
                        _value = new TimeSpan(Range * RangeSign, 0, 0, 0); break;
                }
                return (_value.HasValue ? _value.ToString() : null);
            }
            set
            {
                // Reset first, so empty or whitespace text leaves zero days.
                RangeType = TimeSpanRange.RangeDays;
                RangeDirection = TimeSpanDirection.SpanInThePast;
                Range = 0;

                if (!string.IsNullOrWhiteSpace(value))
                {
                    // Text that is not a valid TimeSpan makes Parse throw a FormatException.
                    TimeSpan _value = TimeSpan.Parse(value);
                    RangeSign = (_value.TotalMilliseconds < 0 ? -1 : 1);

                    // The smallest nonzero part picks the unit, and the whole span is converted to
                    // it: "1.02:00:00" has Hours 2, so Range becomes 26 hours. A span of
                    // milliseconds only stays at zero days.
                    if (_value.Seconds != 0)
                    {
                        // Rounding drops any milliseconds, so 90.5 seconds becomes 91. The Range
                        // setter stores the magnitude, so -91 is kept as 91 with the sign set
                        // above.
                        Range = (int)Math.Round(_value.TotalSeconds, MidpointRounding.AwayFromZero);
                        RangeType = TimeSpanRange.RangeSeconds;
                    }
                    else if (_value.Minutes != 0)
                    {
                        Range = (int)Math.Round(_value.TotalMinutes, MidpointRounding.AwayFromZero);
                        RangeType = TimeSpanRange.RangeMinutes;
                    }
                    else if (_value.Hours != 0)
                    {
                        Range = (int)Math.Round(_value.TotalHours, MidpointRounding.AwayFromZero);
                        RangeType = TimeSpanRange.RangeHours;
                    }
                    else if (_value.Days != 0)
                    {
                        Range = (int)Math.Round(_value.TotalDays, MidpointRounding.AwayFromZero);
                        RangeType = TimeSpanRange.RangeDays;
                    }
                }
            }
        }
    }
}
