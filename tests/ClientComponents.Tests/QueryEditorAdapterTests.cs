/*
 * Exercises the query editor's value editing for one criterion at a time. A Column describes the
 * queried property and, when given a DbType, a schema column that carries it and its DateTime
 * mode. The adapter comes either from the non-public default adapter or from the criterion itself.
 * CustomEditorAdapter.CreateControl builds the edit control from adapter and column,
 * SetControlValue and GetControlValue move values through it, and AdjustExpression turns a
 * criterion's value into its operand. Refusals surface as exceptions whose message is a resource
 * key, and the static constructor must run first so that types named by string resolve.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Query;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// The query editor's value editing (066 Query): an adapter picks and sets up the edit control
    /// of a criterion, CustomEditorAdapter reads the value back through the adapter, and the
    /// adapter turns it into the criterion's operand, rejecting what the property does not allow.
    /// </summary>
    public class QueryEditorAdapterTests
    {
        /// <summary>
        /// Runs once before the first test here; CodeBase is a file URI, so it is turned into a
        /// local path and its folder is scanned, which lets TypeManager resolve types named as
        /// strings below, such as the runtime enum.
        /// </summary>
        static QueryEditorAdapterTests()
        {
            // the client loads every assembly beside it before any query is edited
            TypeManager.Instance.LoadAllAssemblies(Path.GetDirectoryName(new Uri(typeof(TypeManager).Assembly.CodeBase).LocalPath), false);
        }

        /// <summary>
        /// What the query editor knows of a queried column: the persistent property and, from the
        /// schema, its column.
        /// </summary>
        private sealed class Column : IQueryPropertyInfo
        {
            private readonly PropertyDescriptor _property;
            /// <summary>
            /// Null unless a DbType was passed; ExtendedInfo then returns null, as for a property
            /// with no schema column.
            /// </summary>
            private readonly DataColumn _column;

            /// <summary>
            /// dateTimeMode only takes effect together with dbType.
            /// </summary>
            public Column(Type owner, string name, DbType? dbType = null, DataSetDateTime dateTimeMode = DataSetDateTime.UnspecifiedLocal)
            {
                // PropertyDescriptorCollection's indexer gives null for an unknown name, so every
                // member below would fail on first use.
                _property = TypeDescriptor.GetProperties(owner)[name];
                if (dbType != null)
                {
                    // A throwaway table named after the owner holds the column, typed as the
                    // property, so the column sits in a real schema.
                    _column = new DataTable(owner.Name).Columns.Add(name, _property.PropertyType);
                    new ExtendedDataColumn(_column).DbType = dbType;
                    _column.DateTimeMode = dateTimeMode;
                }
            }

            public Type PropertyType { get { return _property.PropertyType; } }
            public string PropertyName { get { return _property.Name; } }
            public Type ReflectedType { get { return _property.ComponentType; } }
            /// <summary>
            /// Builds a fresh wrapper over the same column on every read.
            /// </summary>
            public ExtendedDataColumn ExtendedInfo { get { return _column == null ? null : new ExtendedDataColumn(_column); } }
            public object[] Attributes { get { return _property.Attributes.Cast<object>().ToArray(); } }
            public PropertyDescriptor GetPropertyDescriptor() { return _property; }
        }

        // The adapter the query editor uses for a property that names none of its own.
        private static IQueryEditorAdapter DefaultAdapter(IQueryPropertyInfo column)
        {
            // The default adapter is not public, so it is found by its full name in
            // CustomEditorAdapter's assembly and built through its non-public constructor, with
            // the column as the only argument.
            Type type = typeof(CustomEditorAdapter).Assembly.GetType("LanneDex.CrossFire.Client.ClientComponents.Query.DefaultEditorAdapter");
            return (IQueryEditorAdapter)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { column }, null);
        }

        [Fact]
        public void IntegerCriterionIsTypedFromItsTextAndKeptWithinThePropertysRange()
        {
            // Operator.TemplateID allows 0 and up
            var column = new Column(typeof(Operator), "TemplateID");
            IQueryEditorAdapter adapter = DefaultAdapter(column);
            // For an int property the default adapter yields a plain TextBox.
            Control box = CustomEditorAdapter.CreateControl(adapter, column);
            Assert.IsAssignableFrom<System.Windows.Forms.TextBox>(box);

            CustomEditorAdapter.SetControlValue(box, adapter, "12");
            // The text comes back as the int 12, not as the string.
            Assert.Equal(12, CustomEditorAdapter.GetControlValue(box, adapter, column));

            CustomEditorAdapter.SetControlValue(box, adapter, "-1");
            // -1 lies below the property's allowed range, so reading the box throws; the message
            // is the resource key, not a translated text.
            Exception refusal = Assert.ThrowsAny<Exception>(() => CustomEditorAdapter.GetControlValue(box, adapter, column));
            Assert.Equal("QryValueRangeError", refusal.Message);

            // a criterion that takes no value gets an empty operand, whatever was typed
            var isNull = new CriteriaExpression(CriteriaOperator.And, typeof(Operator), "TemplateID", QueryOperator.IsNULL, "-1");
            // IsNULL takes no operand, so the typed -1 is replaced by an empty string.
            adapter.AdjustExpression(isNull, column);
            Assert.Equal("", isNull.Operand);
        }

        [Fact]
        public void DateColumnCriterionShowsAndMatchesTheDateOnly()
        {
            // DbType.Date marks a date-only column; the mode stays UnspecifiedLocal.
            var column = new Column(typeof(Holiday), "Start", DbType.Date);
            IQueryEditorAdapter adapter = DefaultAdapter(column);
            var picker = Assert.IsAssignableFrom<System.Windows.Forms.DateTimePicker>(CustomEditorAdapter.CreateControl(adapter, column));
            Assert.Equal(DateTimePickerFormat.Custom, picker.Format);
            // The picker shows only the culture's short date pattern, hiding the time.
            Assert.Equal(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, picker.CustomFormat);

            var equals = new CriteriaExpression(CriteriaOperator.And, typeof(Holiday), "Start", QueryOperator.Equals, new DateTime(2024, 5, 6, 13, 45, 10));
            // 6 May 2024 at 13:45:10 becomes 6 May at 00:00: the time part is dropped.
            adapter.AdjustExpression(equals, column);
            DateTime operand = Assert.IsType<DateTime>(equals.Operand);
            Assert.Equal(new DateTime(2024, 5, 6), operand.Date);
            Assert.Equal(TimeSpan.Zero, operand.TimeOfDay);

            // a range whose start was moved past its end (the range picker sets each end on its
            // own) is refused
            var range = new CustomDateRange(new DateTime(2024, 5, 6), new DateTime(2024, 5, 7));
            // Moving MinDate to 8 May after construction leaves it past MaxDate, which is 7 May.
            range.MinDate = new DateTime(2024, 5, 8);
            var backwards = new CriteriaExpression(CriteriaOperator.And, typeof(Holiday), "Start", QueryOperator.Equals, range);
            Exception refusal = Assert.ThrowsAny<Exception>(() => adapter.AdjustExpression(backwards, column));
            Assert.Equal("QryDateRangeError", refusal.Message);
        }

        [Fact]
        public void DateRangeOnAUtcDateColumnMatchesWholeDays()
        {
            // a date-only column kept in UTC: the range is cut to whole days, then turned into UTC
            var column = new Column(typeof(Holiday), "Start", DbType.Date, DataSetDateTime.Utc);
            IQueryEditorAdapter adapter = DefaultAdapter(column);
            var criterion = new CriteriaExpression(CriteriaOperator.And, typeof(Holiday), "Start", QueryOperator.Equals,
                new CustomDateRange(new DateTime(2024, 5, 6, 13, 45, 10), new DateTime(2024, 5, 7, 10, 0, 0)));
            // For a Utc column the ends are first cut to midnight, 6 May 00:00 and 7 May 00:00
            // local time, and then converted; at UTC+2, MinDate becomes 5 May 22:00 UTC.
            adapter.AdjustExpression(criterion, column);

            CustomDateRange range = Assert.IsType<CustomDateRange>(criterion.Operand);
            // ToUniversalTime treats an unspecified-kind date as local, which matches the local
            // midnights the adapter converts.
            Assert.Equal(new DateTime(2024, 5, 6).ToUniversalTime(), range.MinDate);
            Assert.Equal(new DateTime(2024, 5, 7).ToUniversalTime(), range.MaxDate);
        }

        [Fact]
        public void EnumCriterionTakesThePickedValueNotItsLabel()
        {
            // a sync conflict's type, picked from the combo the query editor shows for an enum property
            var column = new Column(typeof(ApplicationServerSynchronizationConflict), "ConflictType");
            IQueryEditorAdapter adapter = DefaultAdapter(column);
            // An enum property gets a combo whose items are LabeledItems carrying the value in
            // ItemData.
            var combo = Assert.IsAssignableFrom<System.Windows.Forms.ComboBox>(CustomEditorAdapter.CreateControl(adapter, column));
            combo.SelectedItem = combo.Items.Cast<LabeledItem>().Single(item => SynchronizationConflictType.LocalUpdateRemoteDelete.Equals(item.ItemData));

            // GetControlValue returns the selected item's ItemData, the enum value itself.
            Assert.Equal(SynchronizationConflictType.LocalUpdateRemoteDelete, CustomEditorAdapter.GetControlValue(combo, adapter, column));
        }

        [Fact]
        public void InListCriterionCollectsTheEnumValuesPickedOneByOne()
        {
            // a journal message-type criterion edited with the enum editor, for the In operator
            var criterion = new MessageTypeQueryCriteria("XmlMessage", "ActiveStatus", "Active status", typeof(EventStateCode).FullName,
                QueryOperator.ValueInList, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter");
            IQueryEditorAdapter adapter = criterion.GetEditorAdapter();
            // With ValueInList the control is a MultipleValueControl that collects several values.
            var list = Assert.IsType<MultipleValueControl>(CustomEditorAdapter.CreateControl(adapter, criterion));

            // nothing picked yet: no operand
            Assert.Null(CustomEditorAdapter.GetControlValue(list, adapter, criterion));

            // The combo sits somewhere inside the list control, so all of its descendants are
            // searched.
            System.Windows.Forms.ComboBox combo = AllControls(list).OfType<System.Windows.Forms.ComboBox>().Single();
            Assert.Equal(ComboBoxStyle.DropDownList, combo.DropDownStyle);
            // Enum.GetValues lists a value once per name, so Distinct removes aliases; the combo
            // must offer each value once, in the same order.
            Assert.Equal(Enum.GetValues(typeof(EventStateCode)).Cast<object>().Distinct().ToArray(),
                combo.Items.Cast<LabeledItem>().Select(item => item.ItemData).ToArray());
            // The + button adds the combo's current pick to the list.
            System.Windows.Forms.Button add = AllControls(list).OfType<System.Windows.Forms.Button>().Single(button => button.Text == "+");

            // Active is picked twice; the collection keeps it once, at its first place, giving
            // Active then None.
            foreach (EventStateCode picked in new[] { EventStateCode.Active, EventStateCode.None, EventStateCode.Active })
            {
                combo.SelectedItem = combo.Items.Cast<LabeledItem>().Single(item => picked.Equals(item.ItemData));
                add.PerformClick();
            }

            var values = Assert.IsAssignableFrom<ICollection>(CustomEditorAdapter.GetControlValue(list, adapter, criterion));
            Assert.Equal(new object[] { EventStateCode.Active, EventStateCode.None }, values.Cast<object>().ToArray());
        }

        [Fact]
        public void RuntimeEnumCriterionListsTheJournalCodes()
        {
            // a journal state-code criterion: its type is a runtime enum, whose constants the combo lists
            const string stateCodes = "LanneDex.CrossFire.Common.LogMessageFormats.ObjectChangedState+StateCodeRuntimeEnum";
            // The type name uses + because the runtime enum is a nested type.
            var criterion = new MessageTypeQueryCriteria("XmlMessage", "StateCode", "State codes", stateCodes,
                QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter");
            Control control = CustomEditorAdapter.CreateControl(criterion.GetEditorAdapter(), criterion);
            // The editor may return the combo itself or a container that holds it.
            System.Windows.Forms.ComboBox combo = control as System.Windows.Forms.ComboBox ?? AllControls(control).OfType<System.Windows.Forms.ComboBox>().Single();

            // A constant of the resolved runtime enum type is created only to list that type's
            // values by name.
            string[] codes = RuntimeEnum.CreateConstant(TypeManager.Instance[stateCodes], "").GetValues().Select(code => code.Name).ToArray();
            // Keeps an empty list from passing the comparison below trivially.
            Assert.NotEmpty(codes);
            // The combo's items must carry those constants in the same order.
            Assert.Equal(codes, combo.Items.Cast<LabeledItem>().Select(item => ((RuntimeEnum)item.ItemData).Name).ToArray());
        }

        /// <summary>
        /// Yields every descendant depth first, each child before its own children, by recursing
        /// into each child.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
