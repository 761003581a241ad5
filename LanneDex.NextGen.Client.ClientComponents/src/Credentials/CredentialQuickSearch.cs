/*
 * Provides a quick search panel with a card number box and a name box, and builds a Credential
 * query from whichever boxes hold usable text. GetQueryExpression starts an empty query and
 * appends an equality test on the card number, then a Contains test on the name. nextOp gives the
 * first appended criterion no operator and joins a second one with And. BindKeyUp lets the host
 * hook key-up on both boxes.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    /// <summary>
    /// The credentials' quick search: finds credentials by card number and by name (a name is
    /// matched as the other quick searches match names, with Like); an empty box adds no criterion.
    /// </summary>
    public class CredentialQuickSearch : UserControl, ICustomQuickSearch
    {
        private readonly TextBox _textBoxCardNumber = new TextBox();
        private readonly TextBox _textBoxName = new TextBox();

        public CredentialQuickSearch()
        {
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill, AutoSize = true };
            table.Controls.Add(new Label { Text = CoreUtilities.GetTranslatedStringFromResourceId(typeof(Credential), "CardNumber"), AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(_textBoxCardNumber, 1, 0);
            table.Controls.Add(new Label { Text = CoreUtilities.GetTranslatedStringFromResourceId(typeof(Credential), "Name"), AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(_textBoxName, 1, 1);
            _textBoxCardNumber.Dock = DockStyle.Fill;
            _textBoxName.Dock = DockStyle.Fill;
            Controls.Add(table);
            Height = 60;
        }

        public QueryExpression GetQueryExpression()
        {
            // Becomes And once the card number criterion is added, so the name criterion joins it
            // and does not start a second chain.
            CriteriaOperator nextOp = CriteriaOperator.None;
            QueryExpression expression = new QueryExpression(typeof(Credential));
            decimal cardNumber;
            // Trimmed text parsed with the current culture: " 00123 " gives 123, and "1,000" gives
            // 1000 under en-US. Text that does not parse, such as "12a", adds no criterion and is
            // ignored.
            if (decimal.TryParse(_textBoxCardNumber.Text.Trim(), out cardNumber))
            {
                expression.AppendCriteria(new CriteriaExpression(nextOp, typeof(Credential), "CardNumber", QueryOperator.Equals, cardNumber));
                nextOp = CriteriaOperator.And;
            }
            // Whitespace-only text counts as empty. Otherwise the name is passed untrimmed.
            if (!string.IsNullOrWhiteSpace(_textBoxName.Text))
            {
                expression.AppendCriteria(new CriteriaExpression(nextOp, typeof(Credential), "Name", QueryOperator.Contains, _textBoxName.Text));
            }
            // With both boxes empty the query carries no criteria at all.
            return expression;
        }

        public void BindKeyUp(KeyEventHandler keyUpHandler)
        {
            _textBoxCardNumber.KeyUp += keyUpHandler;
            _textBoxName.KeyUp += keyUpHandler;
        }
    }
}
