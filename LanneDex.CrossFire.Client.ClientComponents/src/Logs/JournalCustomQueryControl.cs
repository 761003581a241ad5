/*
 * Edits the criteria of a MessageTypeQueryExpression in a three-column grid, where each row's Tag
 * holds its criterion object. The setter fills one row per criterion. The getter writes the cell
 * edits back into those same criterion objects and returns the expression it was given, changed in
 * place rather than copied. Reading Value is what commits the edits, so the caller gets the user's
 * changes only by reading it.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Logs
{
    /// <summary>
    /// The query editor of a journal message type expression (the Value that
    /// <see cref="JournalCustomQueryEditorAdapter"/> binds): one row a criterion of the
    /// expression, with its caption, the operator chosen among those it supports, and its value.
    /// </summary>
    public class JournalCustomQueryControl : UserControl
    {
        private readonly DataGridView _criteriaGrid = new DataGridView();
        private readonly DataGridViewTextBoxColumn _fieldColumn = new DataGridViewTextBoxColumn { HeaderText = "Field", ReadOnly = true };
        private readonly DataGridViewComboBoxColumn _operatorColumn = new DataGridViewComboBoxColumn { HeaderText = "Operator" };
        private readonly DataGridViewTextBoxColumn _valueColumn = new DataGridViewTextBoxColumn { HeaderText = "Value" };
        /// <summary>
        /// This is the expression last set; it is null when Value was set to anything that is not a
        /// MessageTypeQueryExpression.
        /// </summary>
        private MessageTypeQueryExpression _expression;

        public JournalCustomQueryControl()
        {
            _criteriaGrid.Dock = DockStyle.Fill;
            _criteriaGrid.AllowUserToAddRows = false;
            _criteriaGrid.AllowUserToDeleteRows = false;
            _criteriaGrid.RowHeadersVisible = false;
            _criteriaGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _criteriaGrid.Columns.AddRange(_fieldColumn, _operatorColumn, _valueColumn);
            Controls.Add(_criteriaGrid);
            Size = new System.Drawing.Size(400, 150);
        }

        /// <summary>
        /// Gets the expression with the operators and values typed in, or sets the expression
        /// whose criteria are shown.
        /// </summary>
        public object Value
        {
            get
            {
                if (_expression == null)
                {
                    return null;
                }

                // Commits a cell that is still being edited, so its text is read below.
                _criteriaGrid.EndEdit();
                foreach (DataGridViewRow row in _criteriaGrid.Rows)
                {
                    MessageTypeQueryCriteria criteria = (MessageTypeQueryCriteria)row.Tag;
                    // Cell 1 is the operator combo box and cell 2 the value text, following the
                    // AddRange order in the constructor.
                    string operatorName = row.Cells[1].Value as string;
                    // Changing the operator clears the value, so it is set first.
                    if (!string.IsNullOrEmpty(operatorName) && operatorName != criteria.SelectedOperatorName)
                    {
                        criteria.SelectedOperatorName = operatorName;
                    }
                    // Every row is rewritten, edited or not. A blank cell clears the criterion's
                    // value, and any other text is converted to its PropertyType.
                    string text = row.Cells[2].Value as string;
                    criteria.Value = string.IsNullOrEmpty(text) ? null : Utilities.ConvertValueType(criteria.PropertyType, text);
                }
                return _expression;
            }
            set
            {
                // Because of the as cast, a value of any other type clears the grid just as null
                // does.
                _expression = value as MessageTypeQueryExpression;
                _criteriaGrid.Rows.Clear();
                if (_expression == null)
                {
                    return;
                }

                foreach (MessageTypeQueryCriteria criteria in _expression.Criteria)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    // CreateCells gives the row one cell per grid column, so cell 1 is a
                    // DataGridViewComboBoxCell.
                    row.CreateCells(_criteriaGrid);
                    row.Tag = criteria;
                    row.Cells[0].Value = criteria.FieldCaption;
                    DataGridViewComboBoxCell operatorCell = (DataGridViewComboBoxCell)row.Cells[1];
                    // Each row gets its own operator list, since each criterion has its own
                    // supported operators.
                    foreach (MessageTypeQueryCriteria.OperatorDefinition definition in criteria.SupportedOperators)
                    {
                        operatorCell.Items.Add(definition.Name);
                    }
                    // A selected operator missing from the supported list is added, so that
                    // assigning it as the cell value matches an item in the list.
                    if (!operatorCell.Items.Contains(criteria.SelectedOperatorName) && criteria.SelectedOperatorName != null)
                    {
                        operatorCell.Items.Add(criteria.SelectedOperatorName);
                    }
                    operatorCell.Value = criteria.SelectedOperatorName;
                    // Values are shown as text through Convert.ToString, which formats with the
                    // current culture.
                    row.Cells[2].Value = criteria.Value == null ? null : Convert.ToString(criteria.Value);
                    _criteriaGrid.Rows.Add(row);
                }
            }
        }
    }
}
