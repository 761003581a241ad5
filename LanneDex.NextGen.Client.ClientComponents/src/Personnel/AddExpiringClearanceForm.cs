/*
 * Lets the user build a list of clearances, each optionally with a start and end date, and returns
 * it as ExpiringClearance objects. The constructor creates the designer controls, and
 * InitializeControls then wires the events and caches the column indexes. InitGrid can preload
 * rows, and the Add button appends rows picked in a SelectionControl, each row tagged with its
 * Clearance. Date cells are edited through one shared DateTimePicker that is laid over the cell,
 * and its ValueChanged handler writes formatted text back into the current cell. OK runs
 * ValidateSelection before closing, after which a caller reads GetSelectedObjects. A small
 * ComboSelectImage struct pairs an id with a display name.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>A class to display a list of clearances for selection</summary>
    [System.CLSCompliant(false)]
    public class AddExpiringClearanceForm : Form
    {
        /// <summary> Grid column index variable </summary>
        private int _colClearName;

        /// <summary> Grid column index variable </summary>
        private int _colClearPartition;

        /// <summary> Grid column index variable </summary>
        private int _colClearDescription;

        /// <summary> Grid column index variable </summary>
        private int _colClearStartDate;

        /// <summary> Grid column index variable </summary>
        private int _colClearEndDate;

        /// <summary> Required designer variable. </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> The clearances group box. </summary>
        private System.Windows.Forms.GroupBox groupBoxClearances;

        /// <summary> The clearances grid. </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgvClearances;

        /// <summary> The clearance name column. </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ClearanceName;

        /// <summary> The clearance partition column. </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ClearancePartition;

        /// <summary> The clearance description column. </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ClearDescription;

        /// <summary> The clearance start date column. </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ClearStartDate;

        /// <summary> The clearance end date column. </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ClearEndDate;

        /// <summary> The clearance tool strip. </summary>
        private System.Windows.Forms.ToolStrip toolStripClearance;

        /// <summary> The add clearance button. </summary>
        private System.Windows.Forms.ToolStripButton BtnAddClearance;

        /// <summary> The remove clearance button. </summary>
        private System.Windows.Forms.ToolStripButton BtnRemoveClearance;

        /// <summary> The OK button. </summary>
        private System.Windows.Forms.Button buttonOk;

        /// <summary> The cancel button. </summary>
        private System.Windows.Forms.Button buttonCancel;

        /// <summary> The expiring date time picker used to edit the date cells. </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker expiringDateTimePicker = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();

        /// <summary> Initializes a new instance of the <see cref="AddExpiringClearanceForm"/> class. </summary>
        public AddExpiringClearanceForm()
        {
            // InitializeComponent must run first, because InitializeControls reads column Index
            // values and attaches handlers to controls created there; in the other order those
            // fields are still null.
            this.InitializeComponent();
            this.InitializeControls();
        }

        /// <summary> The initialize controls. </summary>
        public void InitializeControls()
        {
            // Seconds are dropped from the time pattern, so "h:mm:ss tt" becomes "h:mm tt". A
            // pattern with no ":ss" text, such as "HH:mm", is left unchanged.
            string shortTimePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            shortTimePattern = shortTimePattern.Replace(":ss", string.Empty);

            // Short date and trimmed time are joined by two spaces, for example "M/d/yyyy  h:mm
            // tt". expiringDateTimePicker_ValueChanged builds the same pattern, and both must stay
            // identical so the text in a cell matches what the picker displays.
            string pattern = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + shortTimePattern;

            // The picker mirrors the form's right-to-left setting so it lines up with the grid
            // cell it covers.
            if (this.RightToLeft == RightToLeft.Yes)
            {
                this.expiringDateTimePicker.RightToLeftLayout = true;
            }

            this.expiringDateTimePicker.Format = DateTimePickerFormat.Custom;
            this.expiringDateTimePicker.CustomFormat = pattern;
            // One picker serves every date cell, and this handler writes its value into whichever
            // cell is current.
            this.expiringDateTimePicker.ValueChanged += new EventHandler(this.expiringDateTimePicker_ValueChanged);

            // Together these three handlers run the overlay editor: begin shows the picker, end
            // hides it, and validating rejects unparseable date text.
            this.dgvClearances.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvClearances_CellBeginEdit);
            this.dgvClearances.CellEndEdit += new DataGridViewCellEventHandler(this.dgvClearances_CellEndEdit);
            this.dgvClearances.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvClearances_CellValidating);

            // Index is the position in the column collection. User column reordering
            // (AllowUserToOrderColumns) changes only DisplayIndex, so these cached indexes stay
            // valid.
            this._colClearName = this.ClearanceName.Index;
            this._colClearPartition = this.ClearancePartition.Index;
            this._colClearDescription = this.ClearDescription.Index;
            this._colClearStartDate = this.ClearStartDate.Index;
            this._colClearEndDate = this.ClearEndDate.Index;

            this.BtnAddClearance.Click += new EventHandler(this.BtnAddClearance_Click);
            this.BtnRemoveClearance.Click += new EventHandler(this.BtnRemoveClearance_Click);

            // Cancel needs no handler because the designer sets its DialogResult to Cancel.
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
        }

        /// <summary>Returns the number of selected objects</summary>
        /// <returns>The number of selected objects</returns>
        public int SelectedCount()
        {
            // AllowUserToAddRows is false, so no blank new-row placeholder is counted; rows with
            // empty dates are included.
            return this.dgvClearances.RowCount;
        }

        /// <summary>Handles the Click event of the BtnAddClearance control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BtnAddClearance_Click(object sender, System.EventArgs e)
        {
            int ID = 0;
            string name = string.Empty;
            string partition = string.Empty;
            string description = string.Empty;
            SelectionControl selection = new SelectionControl();
            // The selection dialog shows only clearances whose Template is 0 and whose Custom is 0
            // or null.
            string clearWhereClause = "Template = 0 and (Custom = 0 or Custom is null)";

            selection.ObjectsShown = true;
            selection.EnableToolbar = true;
            selection.EnableGroupButton = false;
            selection.EnableObjectsButton = false;
            selection.MultiSelect = true;
            selection.WhereClause = clearWhereClause;
            selection.SetCollectionArgs(null);
            selection.GlobalOnlyOverride = true;

            // Rows are added only when the dialog returns OK; any other result leaves the grid
            // untouched.
            DialogResult selectedAction = selection.DoSelectionControl(typeof(Clearance));
            if (selectedAction == DialogResult.OK)
            {
                // Rows are appended in selection order. A clearance already in the grid can be
                // added again, and ValidateSelection rejects two rows only when the clearance and
                // both date texts all match.
                for (int i = 0; i < selection.SelectedCount; i++)
                {
                    ListViewItem item = selection[i];

                    // The item's Tag holds an ObjectKey whose first value is used as the
                    // clearance's ObjectID.
                    ObjectKey id = item.Tag as ObjectKey;

                    ID = (int)id.Values[0];
                    object[] values = { ID };
                    Clearance clear = null;

                    try
                    {
                        // Looks the clearance up by ObjectID. A DataServiceException from this
                        // lookup skips only this item and the loop continues; other exceptions are
                        // not caught here.
                        clear = DataUtilities.Downcast<Clearance>(ClientServerConnection.Instance.FindObject(typeof(Clearance), "ObjectID = ?", values));
                        name = clear.Name;
                        // The partition column shows a name resolved from PartitionID, not the raw
                        // id.
                        partition = LanneDex.CrossFire.Common.Misc.Utility.GetPartitionName(clear.PartitionID);
                        description = clear.Description;

                        // add a new row to the grid
                        int newRow = this.dgvClearances.Rows.Add();

                        // store the clearance, for use later in processing.
                        this.dgvClearances.Rows[newRow].Tag = clear;

                        // add the cells for this row.
                        string defaultDate = string.Empty;
                        this.dgvClearances.Rows[newRow].Cells[this._colClearName].Value = name;
                        this.dgvClearances.Rows[newRow].Cells[this._colClearPartition].Value = partition;
                        this.dgvClearances.Rows[newRow].Cells[this._colClearDescription].Value = description;
                        // Both dates start empty; an empty date later maps to
                        // PlatformValues.MinDate in GetSelectedObjects.
                        this.dgvClearances.Rows[newRow].Cells[this._colClearStartDate].Value = defaultDate;
                        this.dgvClearances.Rows[newRow].Cells[this._colClearEndDate].Value = defaultDate;

                        // set the read only status for this row.
                        this.dgvClearances.Rows[newRow].Cells[this._colClearStartDate].ReadOnly = !clear.ExpiringClearancePerPerson;
                        // Date cells are read-only unless the clearance expires per person.
                        // CellBeginEdit checks this flag, so the picker never opens on such rows.
                        this.dgvClearances.Rows[newRow].Cells[this._colClearEndDate].ReadOnly = !clear.ExpiringClearancePerPerson;
                    }
                    catch (DataServiceException)
                    {
                        // The current item is either not a Clearance or the retrieval has failed.
                    }
                }

                // Buttons are refreshed only after an OK selection, since only then can the row
                // count have changed.
                this.UpdateAddRemoveClearanceButtons();
            }
        }

        /// <summary>Handles the Click event of the BtnRemoveClearance control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BtnRemoveClearance_Click(object sender, System.EventArgs e)
        {
            // With no rows selected there is nothing to remove and the buttons are left as they
            // are.
            if (this.dgvClearances.SelectedRows.Count == 0)
            {
                return;
            }

            // Only rows carrying a Tag are removed; a selected row whose Tag is null stays in the
            // grid.
            foreach (DataGridViewRow row in this.dgvClearances.SelectedRows)
            {
                if (row.Tag != null)
                {
                    this.dgvClearances.Rows.Remove(row);
                    if (this.expiringDateTimePicker != null)
                    {
                        // The picker is hidden because it may still be floating over a cell of the
                        // row just removed.
                        this.expiringDateTimePicker.Visible = false;
                    }
                }
            }

            // Remove stays enabled only while rows remain and a current row exists.
            this.UpdateAddRemoveClearanceButtons();
        }

        /// <summary>Handles the Click event of the buttonOk control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            // OK with an empty grid closes the form as Cancel, so the caller sees no selection.
            if (this.dgvClearances.RowCount < 1)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            // On failure the form stays open; ValidateSelection has already set ErrorText on the
            // offending row.
            if (!this.ValidateSelection())
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary> Update_add_remove_clearances buttons. </summary>
        private void UpdateAddRemoveClearanceButtons()
        {
            // Adding is always possible, whatever the grid holds.
            this.BtnAddClearance.Enabled = true;
            if (this.dgvClearances.RowCount > 0 && this.dgvClearances.CurrentRow != null)
            {
                this.BtnRemoveClearance.Enabled = true;
            }
            else
            {
                this.BtnRemoveClearance.Enabled = false;
            }
        }

        /// <summary>Handles the CellBeginEdit event of the dgvClearances control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellCancelEventArgs"/> instance containing the event data.</param>
        private void dgvClearances_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            // The guards below let the picker open only on a real, editable date cell. They rule
            // out an empty grid, header cells (index -1), non-date columns and read-only cells.
            if (this.dgvClearances.Rows.Count == 0)
            {
                return;
            }

            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex != this._colClearStartDate && e.ColumnIndex != this._colClearEndDate)
            {
                return;
            }

            if (this.dgvClearances.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            {
                return;
            }

            // The picker becomes a child of the grid, so its Location is in grid client
            // coordinates, matching GetCellDisplayRectangle.
            this.dgvClearances.Controls.Add(this.expiringDateTimePicker);

            // With cutOverflow true the rectangle covers only the visible part of the cell, so the
            // picker never extends past the grid's edge.
            Rectangle tempRec = this.dgvClearances.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
            this.expiringDateTimePicker.Size = new Size(tempRec.Width, tempRec.Height);
            this.expiringDateTimePicker.Location = new Point(tempRec.X, tempRec.Y);

            // Any ValueChanged raised by these assignments runs
            // expiringDateTimePicker_ValueChanged, which rewrites the current cell with the picker
            // value in the form's pattern.
            if (this.dgvClearances.CurrentCell.Value != null && this.dgvClearances.CurrentCell.Value.ToString() != string.Empty)
            {
                DateTime result;
                // Only text that parses under the current culture is loaded; otherwise the picker
                // keeps whatever value it last had.
                if (DateTime.TryParse(this.dgvClearances.CurrentCell.Value.ToString(), out result))
                {
                    this.expiringDateTimePicker.Text = this.dgvClearances.CurrentCell.Value.ToString();
                    this.expiringDateTimePicker.Value = Convert.ToDateTime(this.dgvClearances.CurrentCell.Value);
                }
            }
            else
            {
                // An empty cell opens the picker at the current time, and its text is then
                // cleared.
                this.expiringDateTimePicker.Value = DateTime.Now;
                this.expiringDateTimePicker.Text = string.Empty;
            }

            // Focus moves to the picker so keyboard input goes to it and not to the text cell
            // underneath.
            this.expiringDateTimePicker.Visible = true;
            this.expiringDateTimePicker.Focus();
        }

        /// <summary>Handles the CellEndEdit event of the dgvClearances control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void dgvClearances_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // These are the same guards as in CellBeginEdit, so the picker is hidden only when the
            // edit that ends could have shown it.
            if (this.dgvClearances.Rows.Count == 0)
            {
                return;
            }

            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex != this._colClearStartDate && e.ColumnIndex != this._colClearEndDate)
            {
                return;
            }

            if (this.dgvClearances.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            {
                return;
            }

            if (this.expiringDateTimePicker != null)
            {
                this.expiringDateTimePicker.Visible = false;
            }
        }

        /// <summary>Handles the CellValidating event of the dgvClearances control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellValidatingEventArgs"/> instance containing the event data.</param>
        private void dgvClearances_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            // These checks are ordered differently from the other handlers, but they pass the same
            // cells: editable date cells in non-header positions.
            if (this.dgvClearances.Rows.Count == 0)
            {
                return;
            }

            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            if (this.dgvClearances.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            {
                return;
            }

            if (e.ColumnIndex != this._colClearStartDate && e.ColumnIndex != this._colClearEndDate)
            {
                return;
            }

            DateTime result;
            // The stored value gates the check, but the proposed text (FormattedValue) is what
            // gets parsed. When the stored value is null or empty, the new text is accepted
            // without parsing.
            if (this.dgvClearances.CurrentCell.Value != null && this.dgvClearances.CurrentCell.Value.ToString() != string.Empty)
            {
                if (!DateTime.TryParse(e.FormattedValue.ToString(), out result))
                {
                    // Cancelling keeps the user in the cell until the text parses as a date.
                    e.Cancel = true;
                }
            }
        }

        /// <summary> Handles expiringDateTimePicker_ValueChanged event </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void expiringDateTimePicker_ValueChanged(object sender, System.EventArgs e)
        {
            // This rebuilds the exact pattern used in InitializeControls. The resulting text is
            // later parsed by Convert.ToDateTime in ValidateSelection and GetSelectedObjects.
            string shortTimePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            shortTimePattern = shortTimePattern.Replace(":ss", string.Empty);

            string pattern = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + shortTimePattern;

            // Writes to CurrentCell, not to a stored cell reference, so it relies on the current
            // cell being the date cell under edit.
            this.dgvClearances.CurrentCell.Value = this.expiringDateTimePicker.Value.ToString(pattern);
        }

        /// <summary> The validate selection. </summary>
        /// <returns> The True/False </returns>
        private bool ValidateSelection()
        {
            // This in-memory table serves only as a duplicate detector; it is never shown or
            // returned.
            DataTable dtUniqueConstraint = new DataTable();
            DataColumn dtcolClearance = new DataColumn("ClearID", typeof(int));
            dtUniqueConstraint.Columns.Add(dtcolClearance);

            DataColumn dtcolStartDate = new DataColumn("StartDate", typeof(string));
            dtUniqueConstraint.Columns.Add(dtcolStartDate);

            DataColumn dtcolEndDate = new DataColumn("EndDate", typeof(string));
            dtUniqueConstraint.Columns.Add(dtcolEndDate);

            // The unique key is the clearance id plus the raw start and end texts, so duplicates
            // are found by string equality, not by comparing dates.
            dtUniqueConstraint.Constraints.Add(new UniqueConstraint(new DataColumn[] { dtcolClearance, dtcolStartDate, dtcolEndDate }));

            string startDate = string.Empty;
            string endDate = string.Empty;
            int objectId = 0;

            // Rows are checked in grid order and the first failing row stops the check. ErrorText
            // is cleared only on the rows reached before that point.
            foreach (DataGridViewRow row in this.dgvClearances.Rows)
            {
                row.ErrorText = string.Empty;
                startDate = string.Empty;
                endDate = string.Empty;
                if (row.Cells[this._colClearStartDate].Value != null)
                {
                    // Date cells only ever receive strings from this form (empty or
                    // pattern-formatted), so the cast holds for values it wrote.
                    startDate = (string)row.Cells[this._colClearStartDate].Value;
                }

                if (row.Cells[this._colClearEndDate].Value != null)
                {
                    endDate = (string)row.Cells[this._colClearEndDate].Value;
                }

                Clearance clearance = row.Tag as Clearance;
                if (clearance == null)
                {
                    // Should not happen since we validated this when adding the row
                    return false;
                }

                // The ObjectID becomes the clearance part of the duplicate key.
                objectId = clearance.ObjectID;

                // exclusion: if not expiring clearance, then no dates and no validation is needed.
                if (clearance.ExpiringClearancePerPerson)
                {
                    // test that there is an entry in both date fields, or that both are empty.
                    if (startDate != string.Empty && endDate == string.Empty || startDate == string.Empty && endDate != string.Empty)
                    {
                        this.dgvClearances.Focus();
                        row.ErrorText = Properties.Resources.ExpiringClearanceDatesNotSet;
                        return false;
                    }

                    // Once one-sided entries are ruled out, both dates are either empty (no
                    // further checks) or both set (checked for order).
                    if (startDate != string.Empty && endDate != string.Empty)
                    {
                        try
                        {
                            // Equal start and end pass; only a start later than the end fails.
                            // Both texts are parsed with the current culture, and unparseable text
                            // lands in the FormatException handler below.
                            if (Convert.ToDateTime(startDate) > Convert.ToDateTime(endDate))
                            {
                                this.dgvClearances.Focus();
                                row.ErrorText = Properties.Resources.ExpiringClearanceInvalidDates;
                                return false;
                            }
                        }
                        catch (FormatException)
                        {
                            this.dgvClearances.Focus();
                            row.ErrorText = Properties.Resources.ExpiringClearanceFormatError;
                            return false;
                        }
                    }
                }

                // test for a duplicate date combination.
                try
                {
                    // Non-expiring rows also reach this step, with both dates empty. For example,
                    // clearance 7 added twice with empty dates gives the key (7, "", "") twice:
                    // the second Add throws and the row gets DuplicateEntry. Clearance 7 with two
                    // different date ranges passes.
                    dtUniqueConstraint.Rows.Add(new object[] { objectId, startDate, endDate });
                }
                catch
                {
                    this.dgvClearances.Focus();
                    row.ErrorText = Properties.Resources.DuplicateEntry;
                    return false;
                }
            }

            // Reached only when every row has passed all checks.
            return true;
        }

        /// <summary> The get selected objects. </summary>
        /// <returns>The selected objects</returns>
        public List<ExpiringClearance> GetSelectedObjects()
        {
            // An empty list is returned when the grid has no rows.
            List<ExpiringClearance> clearanceList = new List<ExpiringClearance>();

            // Commits any edit in progress, so the latest cell text is read below.
            this.dgvClearances.EndEdit();

            if (this.dgvClearances.Rows.Count == 0)
            {
                return clearanceList;
            }

            ExpiringClearance ec = null;
            foreach (DataGridViewRow row in this.dgvClearances.Rows)
            {
                string startDate = string.Empty;
                string endDate = string.Empty;
                // PlatformValues.MinDate stands for an absent date, for both bounds.
                DateTime devStart = PlatformValues.MinDate;
                DateTime devEnd = PlatformValues.MinDate;

                if (row.Cells[this._colClearStartDate].Value != null)
                {
                    startDate = (string)row.Cells[this._colClearStartDate].Value;
                }

                if (row.Cells[this._colClearEndDate].Value != null)
                {
                    endDate = (string)row.Cells[this._colClearEndDate].Value;
                }

                if (startDate != string.Empty)
                {
                    // Parsed with the current culture. Text written by the picker uses that
                    // culture's own patterns, so it round-trips.
                    devStart = Convert.ToDateTime(startDate);
                }
                else
                {
                    devStart = PlatformValues.MinDate;
                }

                if (endDate != string.Empty)
                {
                    devEnd = Convert.ToDateTime(endDate);
                }
                else
                {
                    devEnd = PlatformValues.MinDate;
                }

                // get the clearance for the item.
                LanneDex.NextGen.Common.SecurityObjects.Clearance clear = row.Tag as LanneDex.NextGen.Common.SecurityObjects.Clearance;

                // Create new expiring clearance object
                ec = new ExpiringClearance(clear, devStart, devEnd);

                // Add the expiring clearance to the list
                if (ec != null)
                {
                    // The list holds one entry per grid row, in grid order, each built from the
                    // row's Tag and its two parsed dates.
                    clearanceList.Add(ec);
                }
            }

            // The list is built fresh on each call and reflects the grid at the time of the call.
            return clearanceList;
        }

        /// <summary> Initializes the grid from the list of expiring clearances. </summary>
        /// <param name="selectedClearances"> The selected Clearances. </param>
        public void InitGrid(List<ExpiringClearance> selectedClearances)
        {
            // Rows are appended to whatever the grid already holds. Only each entry's Clearance is
            // used, so every preloaded row starts with empty dates.
            foreach (ExpiringClearance ec in selectedClearances)
            {
                // add a new row to the grid
                int newRow = this.dgvClearances.Rows.Add();

                // store the clearance, for use later in processing.
                this.dgvClearances.Rows[newRow].Tag = ec.Clearance;

                // add the cells for this row.
                this.dgvClearances.Rows[newRow].Cells[this._colClearName].Value = ec.Clearance.Name;
                // The partition name is resolved from PartitionID, the same way as rows added
                // through the Add button.
                this.dgvClearances.Rows[newRow].Cells[this._colClearPartition].Value = LanneDex.CrossFire.Common.Misc.Utility.GetPartitionName(ec.Clearance.PartitionID);
                this.dgvClearances.Rows[newRow].Cells[this._colClearDescription].Value = ec.Clearance.Description;
                // Empty text means no date, just as for rows added through the Add button.
                this.dgvClearances.Rows[newRow].Cells[this._colClearStartDate].Value = string.Empty;
                this.dgvClearances.Rows[newRow].Cells[this._colClearEndDate].Value = string.Empty;

                // set the read only status for this row.
                this.dgvClearances.Rows[newRow].Cells[this._colClearStartDate].ReadOnly = !ec.Clearance.ExpiringClearancePerPerson;
                // The read-only rule is the same as in BtnAddClearance_Click: date cells are
                // editable only for clearances that expire per person.
                this.dgvClearances.Rows[newRow].Cells[this._colClearEndDate].ReadOnly = !ec.Clearance.ExpiringClearancePerPerson;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call (disposing true) and only
            // if it exists; the base call below runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // Always fire off the base class. CR:3K0195
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddExpiringClearanceForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxClearances = new System.Windows.Forms.GroupBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.dgvClearances = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ClearanceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClearancePartition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClearDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClearStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClearEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripClearance = new System.Windows.Forms.ToolStrip();
            this.BtnAddClearance = new System.Windows.Forms.ToolStripButton();
            this.BtnRemoveClearance = new System.Windows.Forms.ToolStripButton();
            this.groupBoxClearances.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgvClearances).BeginInit();
            this.toolStripClearance.SuspendLayout();
            this.SuspendLayout();

            // groupBoxClearances
            resources.ApplyResources(this.groupBoxClearances, "groupBoxClearances");
            this.groupBoxClearances.Controls.Add(this.buttonOk);
            this.groupBoxClearances.Controls.Add(this.buttonCancel);
            this.groupBoxClearances.Controls.Add(this.dgvClearances);
            this.groupBoxClearances.Controls.Add(this.toolStripClearance);
            this.groupBoxClearances.Name = "groupBoxClearances";
            this.groupBoxClearances.TabStop = false;

            // buttonOk
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;

            // buttonCancel
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;

            // dgvClearances
            this.dgvClearances.AllowUserToAddRows = false;
            this.dgvClearances.AllowUserToDeleteRows = false;
            this.dgvClearances.AllowUserToOrderColumns = true;
            resources.ApplyResources(this.dgvClearances, "dgvClearances");
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvClearances.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvClearances.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvClearances.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ClearanceName, this.ClearancePartition, this.ClearDescription, this.ClearStartDate, this.ClearEndDate });
            this.dgvClearances.ControlChanged = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvClearances.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvClearances.EnableHeadersVisualStyles = false;
            this.dgvClearances.Name = "dgvClearances";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvClearances.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvClearances.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;

            // ClearanceName
            this.ClearanceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ClearanceName.FillWeight = 300F;
            resources.ApplyResources(this.ClearanceName, "ClearanceName");
            this.ClearanceName.Name = "ClearanceName";
            this.ClearanceName.ReadOnly = true;

            // ClearancePartition
            this.ClearancePartition.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ClearancePartition, "ClearancePartition");
            this.ClearancePartition.Name = "ClearancePartition";
            this.ClearancePartition.ReadOnly = true;

            // ClearDescription
            this.ClearDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ClearDescription.FillWeight = 300F;
            resources.ApplyResources(this.ClearDescription, "ClearDescription");
            this.ClearDescription.Name = "ClearDescription";
            this.ClearDescription.ReadOnly = true;

            // ClearStartDate
            this.ClearStartDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ClearStartDate.FillWeight = 300F;
            resources.ApplyResources(this.ClearStartDate, "ClearStartDate");
            this.ClearStartDate.Name = "ClearStartDate";

            // ClearEndDate
            this.ClearEndDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ClearEndDate.FillWeight = 300F;
            resources.ApplyResources(this.ClearEndDate, "ClearEndDate");
            this.ClearEndDate.Name = "ClearEndDate";

            // toolStripClearance
            this.toolStripClearance.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripClearance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.BtnAddClearance, this.BtnRemoveClearance });
            resources.ApplyResources(this.toolStripClearance, "toolStripClearance");
            this.toolStripClearance.Name = "toolStripClearance";

            // BtnAddClearance
            resources.ApplyResources(this.BtnAddClearance, "BtnAddClearance");
            this.BtnAddClearance.Name = "BtnAddClearance";
            this.BtnAddClearance.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);

            // BtnRemoveClearance
            resources.ApplyResources(this.BtnRemoveClearance, "BtnRemoveClearance");
            this.BtnRemoveClearance.Name = "BtnRemoveClearance";

            // AddExpiringClearanceForm
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxClearances);
            this.Name = "AddExpiringClearanceForm";
            this.groupBoxClearances.ResumeLayout(false);
            this.groupBoxClearances.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgvClearances).EndInit();
            this.toolStripClearance.ResumeLayout(false);
            this.toolStripClearance.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// The combo select image class.
    /// </summary>
    internal struct ComboSelectImage
    {
        /// <summary> The image id field. </summary>
        private int _imageId;

        /// <summary> The name field. </summary>
        private string _name;

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboSelectImage"/> struct.
        /// </summary>
        /// <param name="i"> The id. </param>
        /// <param name="s"> The name. </param>
        public ComboSelectImage(int i, string s)
        {
            // The id is stored, but Value, Name and ToString all return the name, so a list
            // control shows the name whichever of these it binds to.
            this._imageId = i;
            this._name = s;
        }

        /// <summary>
        /// Gets the Value.
        /// </summary>
        /// <value> The value. </value>
        public string Value
        {
            // Value returns the name, not the image id.
            get
            {
                return this._name;
            }
        }

        /// <summary>
        /// Gets the "Name".
        /// </summary>
        /// <value> The name value. </value>
        public string Name
        {
            // Name returns the same field as Value.
            get
            {
                return this._name;
            }
        }

        #region Overrides

        /// <summary>
        /// Returns the string of the class name.
        /// </summary>
        /// <returns>
        /// The class name.
        /// </returns>
        public override string ToString()
        {
            // ToString also returns the name, so a combo box that uses ToString displays it
            // directly.
            return this._name;
        }

        #endregion Overrides
    }
}
