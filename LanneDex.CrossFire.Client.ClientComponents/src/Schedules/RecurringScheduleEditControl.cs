/*
 * Builds one editor row for each RecurringSchedule property named in Properties, looking each
 * property up by reflection and choosing the control from its type. Setting DataObject reads every
 * listed property into its editor, and Saving reads every editor back and writes the writable
 * properties. The _editors dictionary, keyed by property name, links the constructor, DataObject
 * and Saving. The order of Properties is both the order of the rows and the order of the writes in
 * Saving, so RecurrenceType is written before Start and End.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LabeledItem = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.LabeledItem;

namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
    /// <summary>
    /// The editor of a recurring schedule: its name and description, how it recurs, the start and
    /// end of its active time, the days of the week, the day of the month and its occurrence, and
    /// the months it applies in. Each field edits the schedule property of the same name, written
    /// back on saving (the recurrence first, as the start and end are stored by it).
    /// </summary>
    public class RecurringScheduleEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Each name must be a public property of RecurringSchedule. For any other name GetProperty
        /// returns null and the constructor fails when it reads the property type.
        /// </summary>
        private static readonly string[] Properties =
        {
            "Name", "Description", "RecurrenceType", "Start", "End",
            "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday",
            "ScheduleDayOfMonth", "ScheduleDayOccurrence",
            "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December"
        };

        /// <summary>
        /// Column 0 holds the captions and column 1 the editors. AutoScroll lets all 26 rows be
        /// reached in a small form.
        /// </summary>
        private readonly TableLayoutPanel _fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        /// <summary>
        /// Filled once in the constructor. DataObject and Saving find each editor by its property
        /// name, so each name may appear only once in Properties, or Add throws.
        /// </summary>
        private readonly Dictionary<string, Control> _editors = new Dictionary<string, Control>();
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly BindingSource _bindingSource = new BindingSource();
        /// <summary>
        /// Null when the data object isn't a RecurringSchedule. In that case nothing is loaded into
        /// the editors and Saving writes nothing back.
        /// </summary>
        private RecurringSchedule _schedule;

        public RecurringScheduleEditControl()
        {
            // RowCount serves as the index of the next free row and is raised after each pair, so
            // the first property fills row 0 and the 26th fills row 25.
            foreach (string name in Properties)
            {
                PropertyInfo property = typeof(RecurringSchedule).GetProperty(name);
                Control editor = CreateEditor(property.PropertyType);
                // Shows the raw property name when there is no translation for it.
                _fields.Controls.Add(new Label { AutoSize = true, Text = CoreUtilities.GetTranslatedPropertyName(typeof(RecurringSchedule), name) ?? name }, 0, _fields.RowCount);
                _fields.Controls.Add(editor, 1, _fields.RowCount);
                _fields.RowCount++;
                _editors.Add(name, editor);
            }
            Controls.Add(_fields);
        }

        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return null; }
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

        public ClientComponentFormBehavior Behavior
        {
            // A new behaviour object is built on each read, and only marks the form as sizable.
            get { return new ClientComponentFormBehavior { Sizable = true }; }
        }

        public IDataServiceObject DataObject
        {
            get { return _schedule; }
            set
            {
                // A value of any other type still goes to the binding source. The editors then
                // keep whatever they showed before, because the loop below is skipped.
                _schedule = value as RecurringSchedule;
                _bindingSource.DataSource = value;
                if (_schedule == null)
                {
                    return;
                }
                foreach (string name in Properties)
                {
                    // Reads each property by reflection and hands the raw value to SetEditorValue,
                    // which fits it to the editor's kind.
                    SetEditorValue(_editors[name], typeof(RecurringSchedule).GetProperty(name).GetValue(_schedule, null));
                }
            }
        }

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (_schedule == null)
            {
                return;
            }
            // Writes back in the order of Properties. A property without a setter is skipped, so
            // its editor's changes are dropped.
            foreach (string name in Properties)
            {
                PropertyInfo property = typeof(RecurringSchedule).GetProperty(name);
                if (property.CanWrite)
                {
                    // GetEditorValue converts the editor's content to the property's type before
                    // SetValue, so the boxed type matches the property.
                    property.SetValue(_schedule, GetEditorValue(_editors[name], property.PropertyType), null);
                }
            }
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// The type checks run in order: bool, DateTime, enum, then short or int. An enum goes to
        /// the drop-down before the integer check. Any other type, such as string, gets a text box.
        /// </summary>
        private static Control CreateEditor(Type type)
        {
            if (type == typeof(bool))
            {
                return new CheckBox { AutoSize = true };
            }
            if (type == typeof(DateTime))
            {
                // The "g" format shows the short date and the short time, so the picker edits
                // both.
                return new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "g", Width = 200 };
            }
            if (type.IsEnum)
            {
                // DropDownList allows only the listed labelled items, never free text.
                ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
                combo.Items.AddRange(LabeledItem.GetItems(type).Cast<object>().ToArray());
                return combo;
            }
            if (type == typeof(short) || type == typeof(int))
            {
                // The range 0 to 31 covers a day of the month. Every short or int property gets
                // this same range.
                return new NumericUpDown { Minimum = 0, Maximum = 31 };
            }
            return new TextBox { Width = 300 };
        }

        private static void SetEditorValue(Control editor, object value)
        {
            // A checkbox is ticked only for a boxed true. A null or non-bool value leaves it
            // unticked.
            if (editor is CheckBox)
            {
                ((CheckBox)editor).Checked = value is bool && (bool)value;
            }
            else if (editor is DateTimePicker)
            {
                DateTimePicker picker = (DateTimePicker)editor;
                DateTime time = value is DateTime ? (DateTime)value : DateTime.Today;
                // A DateTimePicker throws when Value is set outside MinDate to MaxDate. An
                // out-of-range time, such as DateTime.MinValue, therefore shows today instead.
                picker.Value = time < picker.MinDate || time > picker.MaxDate ? DateTime.Today : time;
            }
            else if (editor is ComboBox)
            {
                ((ComboBox)editor).SelectedItem = new LabeledItem(null, value);
            }
            else if (editor is NumericUpDown)
            {
                NumericUpDown number = (NumericUpDown)editor;
                // Clamps the value into the editor's range. For example, 40 shows as 31 and -2
                // shows as 0, and a null value converts to 0.
                number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, Convert.ToDecimal(value)));
            }
            else
            {
                // Any non-string value, null included, shows as an empty box.
                editor.Text = value as string ?? string.Empty;
            }
        }

        private static object GetEditorValue(Control editor, Type type)
        {
            if (editor is CheckBox)
            {
                return ((CheckBox)editor).Checked;
            }
            if (editor is DateTimePicker)
            {
                return ((DateTimePicker)editor).Value;
            }
            if (editor is ComboBox)
            {
                LabeledItem item = ((ComboBox)editor).SelectedItem as LabeledItem;
                // With nothing selected, the property's default is returned; for an enum that is
                // its zero value.
                return item == null ? Activator.CreateInstance(type) : item.ItemData;
            }
            if (editor is NumericUpDown)
            {
                // NumericUpDown.Value is a decimal, so it is converted to the property's type. For
                // example, 15m becomes (short)15 for a short property.
                return Convert.ChangeType(((NumericUpDown)editor).Value, type);
            }
            return editor.Text;
        }
    }
}
