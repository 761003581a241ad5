using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ObjectMonitors;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
    /// <summary>
    /// Edits the criteria of a query on one type: a grid ("dataGridViewCriteria") with a row per
    /// criterion (and/or, the user-selectable field, the operator, the value). The criteria are
    /// read from and given as a query expression, its XML encoding, or the query object holding it.
    /// </summary>
    public class QueryControl : UserControl
    {
        /// <summary>
        /// Whether the criteria are run at once (a trigger's criteria) or saved with a query.
        /// </summary>
        public enum EditingMode
        {
            InstantQuery,
            PersistentQuery,
            /// <summary>
            /// Criteria edited as a part of another configuration (as on an external table's rows).
            /// </summary>
            Edit
        }

        private const string LogicColumn = "Logic";
        private const string FieldColumn = "Field";
        private const string OperatorColumn = "Operator";
        private const string ValueColumn = "Value";

        private static readonly QueryOperator[] Operators =
        {
            QueryOperator.Equals, QueryOperator.NotEquals, QueryOperator.Contains, QueryOperator.NotContains,
            QueryOperator.StartsWith, QueryOperator.NotStartsWith, QueryOperator.EndsWith, QueryOperator.NotEndsWith,
            QueryOperator.GreaterThan, QueryOperator.GreaterThanEqual, QueryOperator.LessThan, QueryOperator.LessThanEqual,
            QueryOperator.IsNULL, QueryOperator.IsNotNULL
        };

        private readonly LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _grid;
        private Type _queryType;
        private IQuery _query;
        private System.Data.DataTable _externalTable;

        public QueryControl()
        {
            _grid = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            _grid.Name = "dataGridViewCriteria";
            _grid.Dock = DockStyle.Fill;
            _grid.AllowUserToAddRows = true;
            _grid.AllowUserToDeleteRows = true;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.Columns.Add(ComboColumn(LogicColumn, new[] { CriteriaOperator.And, CriteriaOperator.Or }.Select(o => new LabeledItem(EnumText(typeof(CriteriaOperator), o), o))));
            _grid.Columns.Add(ComboColumn(FieldColumn, new LabeledItem[0]));
            _grid.Columns.Add(ComboColumn(OperatorColumn, Operators.Select(o => new LabeledItem(EnumText(typeof(QueryOperator), o), o))));
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = ValueColumn, HeaderText = ValueColumn });
            _grid.DataError += (sender, e) => e.ThrowException = false;
            Controls.Add(_grid);
        }

        public EditingMode Mode { get; set; }

        /// <summary>
        /// Whether a query with no criteria is valid.
        /// </summary>
        public bool AllowEmptyExpression { get; set; }

        public bool ReadOnly
        {
            get { return _grid.ReadOnly; }
            set
            {
                _grid.ReadOnly = value;
                _grid.AllowUserToAddRows = !value;
                _grid.AllowUserToDeleteRows = !value;
            }
        }

        /// <summary>
        /// Whether only the criteria's values may be changed (the and/or, field and operator of
        /// each row kept, no rows added or removed), as when a query prompts for its values.
        /// </summary>
        internal bool ValuesOnly
        {
            get { return _grid.Columns[FieldColumn].ReadOnly; }
            set
            {
                _grid.Columns[LogicColumn].ReadOnly = value;
                _grid.Columns[FieldColumn].ReadOnly = value;
                _grid.Columns[OperatorColumn].ReadOnly = value;
                _grid.AllowUserToAddRows = !value && !_grid.ReadOnly;
                _grid.AllowUserToDeleteRows = !value && !_grid.ReadOnly;
            }
        }

        /// <summary>
        /// The type queried; setting it offers that type's user-selectable fields and clears the
        /// criteria.
        /// </summary>
        public Type QueryType
        {
            get { return _queryType; }
            set
            {
                _queryType = value;
                _externalTable = null;
                _grid.Rows.Clear();
                DataGridViewComboBoxColumn fields = (DataGridViewComboBoxColumn)_grid.Columns[FieldColumn];
                fields.Items.Clear();
                if (value != null)
                {
                    foreach (string name in CommonUtilities.GetUserSelectableFields(value))
                    {
                        fields.Items.Add(new LabeledItem(CommonUtilities.GetTranslatedPropertyName(value, name), name));
                    }
                }
            }
        }

        /// <summary>
        /// Whether no row names a field.
        /// </summary>
        public bool IsEmpty
        {
            get { return !CriteriaRows.Any(); }
        }

        /// <summary>
        /// The criteria as a query expression on the queried type.
        /// </summary>
        public QueryExpression QueryExpression
        {
            set
            {
                _grid.Rows.Clear();
                if (value != null)
                {
                    ShowCriteria(value);
                }
            }
            get
            {
                List<CriteriaExpression> criteria = new List<CriteriaExpression>();
                foreach (DataGridViewRow row in CriteriaRows)
                {
                    string fieldName = (string)ItemData(row, FieldColumn);
                    object logic = ItemData(row, LogicColumn);
                    object op = ItemData(row, OperatorColumn);
                    object operand;
                    // The first criterion joins nothing before it.
                    if (criteria.Count == 0)
                    {
                        logic = CriteriaOperator.None;
                    }
                    TryOperand(fieldName, op == null ? QueryOperator.Undefined : (QueryOperator)op, row.Cells[ValueColumn].Value as string, out operand);
                    if (_externalTable != null)
                    {
                        // An external table's columns belong to no type: the criterion names the column alone.
                        criteria.Add(new CriteriaExpression
                        {
                            CriteriaOperator = logic == null ? CriteriaOperator.And : (CriteriaOperator)logic,
                            FieldName = fieldName,
                            Operator = op == null ? QueryOperator.Undefined : (QueryOperator)op,
                            Operand = operand
                        });
                        continue;
                    }
                    criteria.Add(new CriteriaExpression(logic == null ? CriteriaOperator.And : (CriteriaOperator)logic, _queryType, fieldName,
                        op == null ? QueryOperator.Undefined : (QueryOperator)op, operand));
                }
                if (_externalTable != null)
                {
                    return new QueryExpression((Type)null, criteria.ToArray()) { PrimaryQueryType = _externalTable.TableName };
                }
                return new QueryExpression(_queryType, criteria.ToArray());
            }
        }

        /// <summary>
        /// The criteria in their XML encoding; null or empty text clears them.
        /// </summary>
        public string XmlEncodedQuery
        {
            get { return QueryExpression.XmlEncode(QueryExpression); }
            set
            {
                _grid.Rows.Clear();
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                QueryExpression expression = QueryExpression.XmlDecode(value);
                if (_queryType == null && expression.QueryTypes != null && expression.QueryTypes.Length > 0)
                {
                    QueryType = expression.QueryTypes[0];
                }
                ShowCriteria(expression);
            }
        }

        /// <summary>
        /// Removes all the criteria.
        /// </summary>
        public void ClearExpression()
        {
            _grid.Rows.Clear();
        }

        /// <summary>
        /// Edits criteria on the rows of an external table: the table's columns are the fields
        /// offered, and the given criteria (if any) are shown.
        /// </summary>
        public void InitializeExternalQuery(System.Data.DataSet schema, string tableName, QueryExpression expression)
        {
            QueryType = null;
            _externalTable = schema == null ? null : schema.Tables[tableName];
            DataGridViewComboBoxColumn fields = (DataGridViewComboBoxColumn)_grid.Columns[FieldColumn];
            if (_externalTable != null)
            {
                foreach (System.Data.DataColumn column in _externalTable.Columns)
                {
                    fields.Items.Add(new LabeledItem(column.Caption, column.ColumnName));
                }
            }
            if (expression != null)
            {
                ShowCriteria(expression);
            }
        }

        private void ShowCriteria(QueryExpression expression)
        {
            foreach (CriteriaExpression criterion in expression.Criteria.Where(c => !string.IsNullOrEmpty(c.FieldName)))
            {
                int index = _grid.Rows.Add();
                DataGridViewRow row = _grid.Rows[index];
                row.Cells[LogicColumn].Value = FindItem(LogicColumn, criterion.CriteriaOperator);
                row.Cells[FieldColumn].Value = FindItem(FieldColumn, criterion.FieldName);
                row.Cells[OperatorColumn].Value = FindItem(OperatorColumn, criterion.Operator);
                row.Cells[ValueColumn].Value = criterion.Operand == null ? null : Convert.ToString(criterion.Operand, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// The query object edited: setting it shows its type and criteria; reading it writes the
        /// criteria as edited back into it.
        /// </summary>
        public IQuery Query
        {
            get
            {
                if (_query != null)
                {
                    if (_queryType != null)
                    {
                        _query.QueryTargetType = _queryType.FullName;
                    }
                    _query.XmlEncodedCriteria = XmlEncodedQuery;
                }
                return _query;
            }
            set
            {
                _query = value;
                if (value != null)
                {
                    QueryType = string.IsNullOrEmpty(value.QueryTargetType) ? null : TypeManager.Instance[value.QueryTargetType];
                    XmlEncodedQuery = value.XmlEncodedCriteria;
                }
            }
        }

        /// <summary>
        /// Whether the criteria can be run: each row naming a field has an operator and, unless the
        /// operator tests for null, a value of the field's type; an empty query only where allowed.
        /// The first faulty row is marked.
        /// </summary>
        public bool ValidateQuery()
        {
            foreach (DataGridViewRow row in _grid.Rows)
            {
                row.ErrorText = string.Empty;
            }
            if (IsEmpty)
            {
                return AllowEmptyExpression;
            }
            foreach (DataGridViewRow row in CriteriaRows)
            {
                object op = ItemData(row, OperatorColumn);
                object operand;
                if (op == null || !TryOperand((string)ItemData(row, FieldColumn), (QueryOperator)op, row.Cells[ValueColumn].Value as string, out operand))
                {
                    row.ErrorText = Resources.ValidateQueryArguments;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Whether the query names the type it runs on.
        /// </summary>
        public bool ValidateQueryPrimaryandSubType()
        {
            return _queryType != null;
        }

        private IEnumerable<DataGridViewRow> CriteriaRows
        {
            get { return _grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow && ItemData(row, FieldColumn) != null); }
        }

        /// <summary>
        /// The field's value from the text: none for the null tests, else the text converted to
        /// the field's type. False when a value is needed and the text is missing or does not
        /// convert.
        /// </summary>
        private bool TryOperand(string field, QueryOperator op, string text, out object operand)
        {
            operand = null;
            if (op == QueryOperator.IsNULL || op == QueryOperator.IsNotNULL)
            {
                return true;
            }
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            System.Reflection.PropertyInfo property = _queryType == null || field == null ? null : _queryType.GetProperty(field);
            Type type = property == null ? typeof(string) : Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (_externalTable != null && field != null && _externalTable.Columns.Contains(field))
            {
                type = _externalTable.Columns[field].DataType;
            }
            try
            {
                operand = TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.CurrentCulture, text);
                return true;
            }
            catch (Exception e) when (e is FormatException || e is NotSupportedException || e is ArgumentException || e.InnerException is FormatException)
            {
                return false;
            }
        }

        private object ItemData(DataGridViewRow row, string column)
        {
            LabeledItem item = row.Cells[column].Value as LabeledItem;
            return item == null ? null : item.ItemData;
        }

        private object FindItem(string column, object data)
        {
            return ((DataGridViewComboBoxColumn)_grid.Columns[column]).Items.Cast<LabeledItem>().FirstOrDefault(item => Equals(item.ItemData, data));
        }

        private static DataGridViewComboBoxColumn ComboColumn(string name, IEnumerable<LabeledItem> items)
        {
            DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn { Name = name, HeaderText = name, ValueType = typeof(LabeledItem), DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton };
            column.Items.AddRange(items.Cast<object>().ToArray());
            return column;
        }

        private static string EnumText(Type enumType, object value)
        {
            string name = Enum.GetName(enumType, value);
            return CoreUtilities.GetTranslatedEnumValue(enumType, name) ?? name;
        }
    }
}
