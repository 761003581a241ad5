using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Logs
{
    /// <summary>
    /// The simple journal query: the criteria of a message type query expression (the message
    /// type's fields, as its handler defines them), a row each with the field, its operator and
    /// its value. Until an expression is set it stands for the base message type's.
    /// </summary>
    public class JournalQueryAssistantControl : UserControl
    {
        private const string FieldColumn = "Field";
        private const string OperatorColumn = "Operator";
        private const string ValueColumn = "Value";

        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        private MessageTypeQueryExpression _expression;

        public JournalQueryAssistantControl()
        {
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = FieldColumn, HeaderText = FieldColumn, ReadOnly = true });
            _grid.Columns.Add(new DataGridViewComboBoxColumn { Name = OperatorColumn, HeaderText = OperatorColumn, DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = ValueColumn, HeaderText = ValueColumn });
            _grid.DataError += (sender, e) => e.ThrowException = false;
            Controls.Add(_grid);
        }

        /// <summary>
        /// Shows the criteria of the expression (those of the base message type when null).
        /// </summary>
        public void SetExpression(MessageTypeQueryExpression expression)
        {
            _expression = expression == null ? DefaultExpression() : new MessageTypeQueryExpression(expression);
            ShowCriteria();
        }

        /// <summary>
        /// The expression with the operators and values as given.
        /// </summary>
        public MessageTypeQueryExpression GetExpression()
        {
            if (_expression == null)
            {
                _expression = DefaultExpression();
            }
            foreach (DataGridViewRow row in _grid.Rows)
            {
                MessageTypeQueryCriteria criteria = (MessageTypeQueryCriteria)row.Tag;
                string operatorName = row.Cells[OperatorColumn].Value as string;
                object value = criteria.Value;
                if (!string.IsNullOrEmpty(operatorName) && operatorName != criteria.SelectedOperatorName)
                {
                    criteria.SelectedOperatorName = operatorName;
                }
                if (!row.Cells[ValueColumn].ReadOnly)
                {
                    criteria.Value = ToValue(criteria, row.Cells[ValueColumn].Value as string);
                }
                else
                {
                    criteria.Value = value;
                }
            }
            return new MessageTypeQueryExpression(_expression);
        }

        /// <summary>
        /// Starts again from the base message type with no values.
        /// </summary>
        public void ClearForm()
        {
            SetExpression(null);
        }

        /// <summary>
        /// Clears the values, keeping the message type's criteria.
        /// </summary>
        public void ClearExpression()
        {
            if (_expression != null)
            {
                _expression.ClearValues();
                ShowCriteria();
            }
        }

        private static MessageTypeQueryExpression DefaultExpression()
        {
            IActivityMessageType handler = new MessageTypeQueryExpression().MessageTypeHandler;
            return handler == null ? new MessageTypeQueryExpression() : handler.DefaultExpression;
        }

        private void ShowCriteria()
        {
            _grid.Rows.Clear();
            DataGridViewComboBoxColumn operators = (DataGridViewComboBoxColumn)_grid.Columns[OperatorColumn];
            operators.Items.Clear();
            foreach (MessageTypeQueryCriteria criteria in _expression.Criteria)
            {
                foreach (MessageTypeQueryCriteria.OperatorDefinition definition in criteria.SupportedOperators)
                {
                    if (!operators.Items.Contains(definition.Name))
                    {
                        operators.Items.Add(definition.Name);
                    }
                }
                int index = _grid.Rows.Add(criteria.FieldCaption, criteria.SelectedOperatorName, null);
                DataGridViewRow row = _grid.Rows[index];
                row.Tag = criteria;
                TypeConverter converter = criteria.PropertyType == null ? null : TypeDescriptor.GetConverter(criteria.PropertyType);
                bool editable = converter != null && converter.CanConvertFrom(typeof(string));
                row.Cells[ValueColumn].Value = criteria.Value == null ? null : Convert.ToString(criteria.Value, CultureInfo.CurrentCulture);
                row.Cells[ValueColumn].ReadOnly = !editable;
            }
        }

        /// <summary>
        /// The text as a value of the criterion's type; none for empty or unconvertible text.
        /// </summary>
        private static object ToValue(MessageTypeQueryCriteria criteria, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            try
            {
                return TypeDescriptor.GetConverter(criteria.PropertyType).ConvertFromString(null, CultureInfo.CurrentCulture, text);
            }
            catch (Exception e) when (e is FormatException || e is NotSupportedException || e is ArgumentException || e.InnerException is FormatException)
            {
                return null;
            }
        }
    }
}
