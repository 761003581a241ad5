/*
 * Shows a modal dialog that lists a person's active, not-yet-disabled credentials, each with a
 * checkbox, and returns the keys of the checked ones. DisplayForm builds the form and runs it with
 * ShowDialog. The Load handler fills the grid and stores each credential's key in its row's Tag.
 * On OK, the click handler collects the Tags of the checked rows, and DisplayForm then copies them
 * out. The select-all and deselect-all buttons act only on the first column.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    public partial class DisableExistingCredentialForm : ContextForm
    {
        /// <summary>
        /// These indexes must match the order in which the designer adds the columns: disable,
        /// name, card number, temporary.
        /// </summary>
        public const int DISABLE_COLUMN_INDEX = 0;
        public const int NAME_COLUMN_INDEX = 1;
        public const int CARDNUM_COLUMN_INDEX = 2;
        public const int TEMPORARY_COLUMN_INDEX = 3;

        private IPersonnel _person;

        /// <summary>
        /// Returns the dialog result. The out list holds a copy of the checked keys on OK and is
        /// null on any other result.
        /// </summary>
        public static DialogResult DisplayForm(IPersonnel person, out List<ObjectKey> cardsToDisable)
        {
            var parentForm = new DisableExistingCredentialForm(person);
            var result = parentForm.ShowDialog();
            if (DialogResult.OK == result)
            {
                // The OK button's Click handler has already filled DisabledCards by the time
                // ShowDialog returns.
                cardsToDisable = parentForm.DisabledCards.ToList();
            }
            else
            {
                cardsToDisable = null;
            }

            return result;

        }

        private List<ObjectKey> _disabledCards = new List<ObjectKey>();

        private DisableExistingCredentialForm(IPersonnel person)
        {
            this.InitializeComponent();
            if (!this.DesignMode)
            {
                Utilities.HandleRightToLeftLayout(this); 
            }

            _person = person;
            // The grid is filled on Load, not here, so credentials are loaded only once the form
            // is about to be shown.
            this.Load += DisableExistingCredentialForm_Load;
            this.dataGridViewExistingCredentials.CellValueChanged += dataGridViewExistingCredentials_CellValueChanged;
        }

        private void dataGridViewExistingCredentials_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the checkbox column affects the buttons; the other columns are read-only.
            if (e.ColumnIndex == DISABLE_COLUMN_INDEX)
            {
                this.UpdateButtons();
            }
        }

        private void DisableExistingCredentialForm_Load(object sender, System.EventArgs e)
        {
            ((Personnel)_person).AssureCredentialsLoaded();
            this.dataGridViewExistingCredentials.Rows.Clear();
            // Only credentials that are active and not yet disabled are listed, and each starts
            // checked. An empty list leaves the grid with no rows.
            foreach (var c in _person.Container.OfType<Credential>().Where(c => (c.Active && !c.Disabled)))
            {
                var personName = _person.ConcatenateName();
                int rowIndex = this.dataGridViewExistingCredentials.Rows.Add();
                var row = this.dataGridViewExistingCredentials.Rows[rowIndex];
                row.Cells[DISABLE_COLUMN_INDEX].Value = true;
                // A credential with a blank name shows the person's full name instead.
                row.Cells[NAME_COLUMN_INDEX].Value = string.IsNullOrWhiteSpace(c.Name) ? personName : c.Name;
                row.Cells[CARDNUM_COLUMN_INDEX].Value = c.CardNumber;
                row.Cells[TEMPORARY_COLUMN_INDEX].Value = c.Temporary;

                var oKey = c.ObjectKey;
                if (null == oKey)
                {
                    // A credential without its own key gets one built from its position in the
                    // container. For example, the third entry gets (Personnel, 2).
                    oKey = new ObjectKey(typeof(Personnel), _person.Container.IndexOf(c));
                }
                this.dataGridViewExistingCredentials.Rows[rowIndex].Tag = oKey;
            }

            this.UpdateButtons();
        }

        private void toolStripButtonSelectAll_Click(object sender, System.EventArgs e)
        {
            foreach (DataGridViewRow row in this.dataGridViewExistingCredentials.Rows)
            {
                // Setting Value in code raises CellValueChanged, so UpdateButtons runs once per
                // row.
                row.Cells[DISABLE_COLUMN_INDEX].Value = true;
            }
        }

        private void toolStripButtonDeselectAll_Click(object sender, System.EventArgs e)
        {
            foreach (DataGridViewRow row in this.dataGridViewExistingCredentials.Rows)
            {
                row.Cells[DISABLE_COLUMN_INDEX].Value = false;
            }
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            foreach (DataGridViewRow row in this.dataGridViewExistingCredentials.Rows)
            {
                // Load sets every row's checkbox to a bool, so this cast assumes the value is
                // never null.
                if ((bool)row.Cells[DISABLE_COLUMN_INDEX].Value)
                {
                    this._disabledCards.Add((ObjectKey)row.Tag);
                }
            }
        }

        public List<ObjectKey> DisabledCards
        {
            get { return this._disabledCards; }
        }

        private void UpdateButtons()
        {
            var rowCount = this.dataGridViewExistingCredentials.Rows.Count;

            if (rowCount > 0)
            {
                // Count number of enabled checkboxes
                var numEnabled = 0;
                foreach (DataGridViewRow row in this.dataGridViewExistingCredentials.Rows)
                {
                    if (row.Cells[DISABLE_COLUMN_INDEX].Value != null)
                    {
                        if ((bool)row.Cells[DISABLE_COLUMN_INDEX].Value)
                        {
                            numEnabled++;
                        }
                    }
                }
           } 
        }
    }
}
