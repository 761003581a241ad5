// Stand-in for the Infragistics grid control: binds to a DataTable (or a DataView of one) or an UltraDataSource, keeps one UltraGridRow
// per item of the list (sorted by the band's sorted columns) and shows them in a DataGridView that fills it.
// Activation, selection, editing, value-list drop-downs, check-box clicks and row deletion go through the
// DataGridView and raise the grid's own events. Grouping, filter rows, cards and scroll regions are not rebuilt.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid : Control, ISupportInitialize
    {
        private readonly DataGridView view = new DataGridView();
        private readonly UltraGridLayout layout;
        private readonly RowsCollection rows;
        private readonly Selected selected;
        private object dataSource;
        private bool initializing;
        private bool dirty;
        private bool structureChanged;
        private bool showing;
        private UltraGridCell activeCell;
        private UltraGridRow activeRow;

        public UltraGrid()
        {
            layout = new UltraGridLayout(this);
            rows = new RowsCollection(this);
            selected = new Selected(this);
            view.Dock = DockStyle.Fill;
            view.AllowUserToAddRows = false;
            view.AllowUserToResizeRows = false;
            view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            view.EditMode = DataGridViewEditMode.EditOnEnter;
            view.DataError += (s, e) => e.ThrowException = false;
            view.CurrentCellChanged += View_CurrentCellChanged;
            view.SelectionChanged += View_SelectionChanged;
            view.CellBeginEdit += View_CellBeginEdit;
            view.CellValueChanged += View_CellValueChanged;
            view.CurrentCellDirtyStateChanged += View_CurrentCellDirtyStateChanged;
            view.CellClick += View_CellClick;
            view.CellValidating += (s, e) => e.Cancel = !showing && Raise(BeforeCellDeactivate);
            view.RowValidating += (s, e) => e.Cancel = !showing && Raise(BeforeRowDeactivate);
            view.UserDeletingRow += View_UserDeletingRow;
            view.KeyDown += (s, e) => OnKeyDown(e);
            view.MouseClick += (s, e) => OnMouseClick(e);
            view.MouseDown += (s, e) => OnMouseDown(e);
            view.MouseUp += (s, e) => OnMouseUp(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            HookGridEvents(view);
            Controls.Add(view);
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event CellEventHandler CellChange;
        public event CellEventHandler AfterCellUpdate;
        public event RowEventHandler BeforeRowActivate;
        public event EventHandler AfterRowActivate;
        public event CancelEventHandler BeforeEnterEditMode;
        public event CancelEventHandler BeforeCellDeactivate;
        public event CancelEventHandler BeforeRowDeactivate;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event EventHandler AfterRowsDeleted;
        public event BeforeRowInsertEventHandler BeforeRowInsert;
        public event BeforeRowRegionScrollEventHandler BeforeRowRegionScroll;
        public event BeforeColRegionScrollEventHandler BeforeColRegionScroll;
        public event AfterColPosChangedEventHandler AfterColPosChanged;
        public event AfterCardsScrollEventHandler AfterCardsScroll;
        public event BeforeRowFilterDropDownEventHandler BeforeRowFilterDropDown;
        public event BeforeCustomRowFilterDialogEventHandler BeforeCustomRowFilterDialog;

        public UltraGridLayout DisplayLayout { get { return layout; } }
        public RowsCollection Rows { get { return rows; } }
        public Selected Selected { get { return selected; } }
        public bool ExitEditModeOnLeave { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        /// <summary>
        /// Each get makes a new region with no grid, so its VisibleRows is always empty and
        /// ScrollRowIntoView does nothing, unlike Infragistics, which gives the region the grid is
        /// scrolling in.
        /// </summary>
        public RowScrollRegion ActiveRowScrollRegion { get { return new RowScrollRegion(); } }
        public ColScrollRegion ActiveColScrollRegion { get { return new ColScrollRegion(); } }

        /// <summary>The list shown: a DataTable or an UltraDataSource.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                Unhook(dataSource);
                dataSource = value;
                Hook(dataSource);
                rows.List.Clear();
                structureChanged = true;
                dirty = true;
                if (!initializing)
                    EnsureBound();
            }
        }

        public UltraGridCell ActiveCell
        {
            get { return activeCell; }
            set
            {
                if (value != null && value.Row != activeRow)
                    ActiveRow = value.Row;
                activeCell = value;
                ShowCurrent();
            }
        }

        public UltraGridRow ActiveRow
        {
            get { return activeRow; }
            set
            {
                if (value == activeRow)
                    return;
                if (value != null && BeforeRowActivate != null)
                    BeforeRowActivate(this, new RowEventArgs(value));
                activeRow = value;
                if (activeCell != null && activeCell.Row != value)
                    activeCell = null;
                ShowCurrent();
                if (value != null && AfterRowActivate != null)
                    AfterRowActivate(this, EventArgs.Empty);
            }
        }

        private void Hook(object source)
        {
            DataTable table = TableOf(source);
            if (table != null)
            {
                table.RowChanged += Table_RowChanged;
                table.RowDeleted += Table_Changed;
                table.TableCleared += Table_Changed;
                table.Columns.CollectionChanged += Columns_CollectionChanged;
            }
            else if (source is UltraDataSource)
                ((UltraDataSource)source).Changed += Source_Changed;
        }

        private void Unhook(object source)
        {
            DataTable table = TableOf(source);
            if (table != null)
            {
                table.RowChanged -= Table_RowChanged;
                table.RowDeleted -= Table_Changed;
                table.TableCleared -= Table_Changed;
                table.Columns.CollectionChanged -= Columns_CollectionChanged;
            }
            else if (source is UltraDataSource)
                ((UltraDataSource)source).Changed -= Source_Changed;
        }

        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Change && !dirty)
            {
                UltraGridRow row = rows.List.Find(r => r.ListObject == e.Row);
                if (row != null)
                {
                    foreach (UltraGridCell cell in row.Cells)
                        ShowCellValue(row, cell.Column);
                    RaiseInitializeRow(row, true);
                    return;
                }
            }
            MarkDirty(false);
        }

        private void Table_Changed(object sender, EventArgs e)
        {
            MarkDirty(false);
        }

        private void Columns_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            MarkDirty(true);
        }

        private void Source_Changed(object sender, EventArgs e)
        {
            MarkDirty(false);
        }

        private void MarkDirty(bool structure)
        {
            structureChanged |= structure;
            if (dirty)
                return;
            dirty = true;
            if (IsHandleCreated && !initializing)
                BeginInvoke((MethodInvoker)EnsureBound);
        }

        /// <summary>Brings the rows and the columns up to date with the bound list.</summary>
        internal void EnsureBound()
        {
            if (!dirty || initializing)
                return;
            dirty = false;
            // Only the first band is built and related child tables are not shown, unlike
            // Infragistics, which shows relations as child bands.
            UltraGridBand band = layout.Bands[0];
            band.Grid = this;

            List<string> keys = new List<string>();
            List<object> items = new List<object>();
            // Only a DataTable, a DataView of one or an UltraDataSource gives columns and rows
            // here; any other source, such as a DataSet or a list of objects, leaves the grid
            // empty, unlike Infragistics, which binds any list or list source.
            DataTable table = TableOf(dataSource);
            UltraDataSource ultraSource = dataSource as UltraDataSource;
            if (table != null)
            {
                foreach (DataColumn column in table.Columns)
                    keys.Add(column.ColumnName);
                foreach (DataRow row in RowsOf(dataSource))
                    if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                        items.Add(row);
            }
            else if (ultraSource != null)
            {
                foreach (UltraDataColumn column in ultraSource.Band.Columns)
                    keys.Add(column.Key);
                foreach (UltraDataRow row in ultraSource.Rows)
                    items.Add(row);
            }

            bool newStructure = structureChanged || keys.Count != band.Columns.Count;
            for (int i = 0; !newStructure && i < keys.Count; i++)
                newStructure = band.Columns[i].Key != keys[i];
            structureChanged = false;
            if (newStructure)
            {
                band.Columns.Bind(band, keys);
                if (table != null)
                    foreach (DataColumn column in table.Columns)
                        if (!string.IsNullOrEmpty(column.Caption) && column.Caption != column.ColumnName)
                            band.Columns[column.ColumnName].Header.Caption = column.Caption;
            }

            Dictionary<object, UltraGridRow> old = new Dictionary<object, UltraGridRow>();
            foreach (UltraGridRow row in rows.List)
                old[row.ListObject] = row;
            rows.List.Clear();
            foreach (object item in items)
            {
                UltraGridRow row;
                if (!old.TryGetValue(item, out row))
                    row = new UltraGridRow(this, item);
                rows.List.Add(row);
            }
            SortRows();
            selected.Rows.List.RemoveAll(r => !rows.List.Contains(r));
            selected.Cells.Prune(c => !rows.List.Contains(c.Row));
            if (activeRow != null && !rows.List.Contains(activeRow))
            {
                activeRow = null;
                activeCell = null;
            }

            if (newStructure && InitializeLayout != null)
                InitializeLayout(this, new InitializeLayoutEventArgs(layout));
            FillView();
            foreach (UltraGridRow row in rows.List)
                RaiseInitializeRow(row, old.ContainsKey(row.ListObject));
        }

        internal int ListIndexOf(object listObject)
        {
            DataRow dataRow = listObject as DataRow;
            if (dataRow != null)
                return dataRow.Table.Rows.IndexOf(dataRow);
            UltraDataRow ultraDataRow = listObject as UltraDataRow;
            return ultraDataRow != null ? ultraDataRow.Index : -1;
        }

        internal void Resort()
        {
            if (dirty)
                return;
            SortRows();
            FillView();
            RaiseAfterSortChange();
        }

        private void SortRows()
        {
            if (layout.BandsSerializer.Count == 0)
                return;
            SortedColumnsCollection sorted = layout.Bands[0].SortedColumns;
            if (sorted.Count == 0)
                return;
            List<UltraGridRow> list = rows.List;
            List<UltraGridRow> copy = new List<UltraGridRow>(list);
            // The override's SortComparisonType and any column comparer are not consulted in this
            // comparison, unlike Infragistics; values go through Compare below, and rows that tie
            // keep their list order.
            list.Sort((a, b) =>
            {
                foreach (UltraGridColumn column in sorted)
                {
                    int result = Compare(a.GetValue(column), b.GetValue(column));
                    if (result != 0)
                        return column.SortIndicator == SortIndicator.Descending ? -result : result;
                }
                return copy.IndexOf(a).CompareTo(copy.IndexOf(b));
            });
        }

        private static int Compare(object x, object y)
        {
            if (x == null || y == null)
                return x == null ? (y == null ? 0 : -1) : 1;
            if (x.GetType() == y.GetType() && x is IComparable)
                return ((IComparable)x).CompareTo(y);
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }

        /// <summary>Shows the columns and rows in the DataGridView.</summary>
        private void FillView()
        {
            showing = true;
            try
            {
                UltraGridOverride settings = layout.Override;
                view.RowHeadersVisible = settings.RowSelectors != DefaultableBoolean.False;
                view.MultiSelect = settings.SelectTypeRow != SelectType.Single && settings.MaxSelectedRows != 1;
                view.AllowUserToDeleteRows = settings.AllowDelete != DefaultableBoolean.False;
                view.AutoSizeColumnsMode = layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns
                    ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                if (layout.Override.RowAlternateAppearance != null && !layout.Override.RowAlternateAppearance.BackColor.IsEmpty)
                    view.AlternatingRowsDefaultCellStyle.BackColor = layout.Override.RowAlternateAppearance.BackColor;

                Appearance header = settings.HeaderAppearance;
                view.EnableHeadersVisualStyles = header.BackColor.IsEmpty && header.ForeColor.IsEmpty;
                view.ColumnHeadersDefaultCellStyle.BackColor = header.BackColor;
                view.ColumnHeadersDefaultCellStyle.ForeColor = header.ForeColor;
                view.Rows.Clear();
                view.Columns.Clear();
                foreach (UltraGridColumn column in layout.Bands[0].Columns)
                {
                    // Only text and combo columns are made, so a column styled as a check box
                    // shows its value as text here, unlike Infragistics, which draws a check box.
                    DataGridViewColumn viewColumn = column.ValueList != null
                        ? new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing }
                        : new DataGridViewTextBoxColumn();
                    viewColumn.Name = column.Key;
                    viewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    view.Columns.Add(viewColumn);
                    ApplyColumn(column);
                }
                if (view.Columns.Count > 0 && rows.List.Count > 0)
                    view.Rows.Add(rows.List.Count);
                for (int i = 0; i < rows.List.Count && view.Columns.Count > 0; i++)
                {
                    view.Rows[i].Tag = rows.List[i];
                    foreach (UltraGridColumn column in layout.Bands[0].Columns)
                        ShowCellValue(rows.List[i], column);
                }
            }
            finally
            {
                showing = false;
            }
            OnSelectionChanged(null, true);
            ShowCurrent();
        }

        internal void ApplyColumn(UltraGridColumn column)
        {
            if (column.Band.Grid != this || column.Index < 0 || column.Index >= view.Columns.Count)
                return;
            DataGridViewColumn viewColumn = view.Columns[column.Index];
            viewColumn.HeaderText = column.Header.Caption;
            viewColumn.Visible = !column.Hidden;
            if (column.Width > 0)
            {
                viewColumn.FillWeight = column.Width;
                viewColumn.Width = column.Width;
            }
            if (column.Header.HasVisiblePosition)
                viewColumn.DisplayIndex = Math.Min(column.Header.VisiblePosition, view.Columns.Count - 1);
            if (column.CellAppearance.TextHAlign == HAlign.Right)
                viewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>Shows one cell's text, its drop-down items and whether it may be edited.</summary>
        internal void ShowCellValue(UltraGridRow row, UltraGridColumn column)
        {
            int rowIndex = rows.List.IndexOf(row);
            if (dirty || rowIndex < 0 || rowIndex >= view.Rows.Count || column.Index < 0 || column.Index >= view.Columns.Count)
                return;
            bool wasShowing = showing;
            showing = true;
            try
            {
                UltraGridCell cell = row.Cells[column];
                DataGridViewCell viewCell = view.Rows[rowIndex].Cells[column.Index];
                string text = cell.Text;
                DataGridViewComboBoxCell combo = viewCell as DataGridViewComboBoxCell;
                if (combo != null)
                {
                    combo.Items.Clear();
                    if (column.ValueList != null)
                        foreach (ValueListItem item in column.ValueList.ValueListItems)
                            combo.Items.Add(item.ToString());
                    if (!combo.Items.Contains(text))
                        combo.Items.Add(text);
                }
                viewCell.Value = text;
                viewCell.ReadOnly = cell.Activation != Activation.AllowEdit;
                viewCell.Style.ForeColor = cell.Activation == Activation.Disabled ? SystemColors.GrayText : Color.Empty;
            }
            finally
            {
                showing = wasShowing;
            }
        }

        private UltraGridCell CellAt(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || rowIndex >= rows.List.Count || columnIndex < 0 || columnIndex >= layout.Bands[0].Columns.Count)
                return null;
            return rows.List[rowIndex].Cells[columnIndex];
        }

        internal Rectangle CellRectangle(UltraGridCell cell)
        {
            int rowIndex = rows.List.IndexOf(cell.Row);
            if (rowIndex < 0 || rowIndex >= view.Rows.Count || cell.Column.Index >= view.Columns.Count)
                return Rectangle.Empty;
            return view.GetCellDisplayRectangle(cell.Column.Index, rowIndex, false);
        }

        internal UIElement ElementFromPoint(Point point)
        {
            DataGridView.HitTestInfo hit = view.HitTest(point.X, point.Y);
            if (hit.RowIndex < 0 || hit.RowIndex >= rows.List.Count)
                return null;
            Rectangle rect = view.GetRowDisplayRectangle(hit.RowIndex, false);
            UltraGridCell cell = CellAt(hit.RowIndex, hit.ColumnIndex);
            return cell != null ? new CellUIElement(cell, CellRectangle(cell)) : new UIElement(rect, rows.List[hit.RowIndex]);
        }

        internal int RowSelectorWidth
        {
            get { return view.RowHeadersVisible ? view.RowHeadersWidth : 0; }
        }

        internal int ColumnHeadersHeight
        {
            get { return view.ColumnHeadersHeight; }
        }

        /// <summary>Shows the selection in the DataGridView (when asked) and tells the selection changed.</summary>
        internal void OnSelectionChanged(Type type, bool syncView)
        {
            if (syncView)
            {
                showing = true;
                try
                {
                    view.ClearSelection();
                    foreach (UltraGridRow row in selected.Rows.List)
                    {
                        int index = rows.List.IndexOf(row);
                        if (index >= 0 && index < view.Rows.Count)
                            view.Rows[index].Selected = true;
                    }
                }
                finally
                {
                    showing = false;
                }
            }
            if (type != null && AfterSelectChange != null)
                AfterSelectChange(this, new AfterSelectChangeEventArgs(type));
        }

        private void ShowCurrent()
        {
            if (dirty)
                return;
            showing = true;
            try
            {
                int rowIndex = activeRow != null ? rows.List.IndexOf(activeRow) : -1;
                if (rowIndex < 0 || rowIndex >= view.Rows.Count || view.Columns.Count == 0)
                    view.CurrentCell = null;
                else
                    view.CurrentCell = view.Rows[rowIndex].Cells[activeCell != null ? activeCell.Column.Index : 0];
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                showing = false;
            }
        }

        private bool Raise(CancelEventHandler handler)
        {
            if (handler == null)
                return false;
            CancelEventArgs e = new CancelEventArgs();
            handler(this, e);
            return e.Cancel;
        }

        private void View_CurrentCellChanged(object sender, EventArgs e)
        {
            if (showing || view.CurrentCell == null)
                return;
            UltraGridCell cell = CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex);
            if (cell == null)
                return;
            showing = true;
            try
            {
                ActiveCell = cell;
            }
            finally
            {
                showing = false;
            }
        }

        private void View_SelectionChanged(object sender, EventArgs e)
        {
            if (showing)
                return;
            selected.Rows.List.Clear();
            foreach (DataGridViewRow viewRow in view.SelectedRows)
            {
                UltraGridRow row = viewRow.Tag as UltraGridRow;
                if (row != null)
                    selected.Rows.List.Add(row);
            }
            selected.Rows.List.Sort((a, b) => rows.List.IndexOf(a).CompareTo(rows.List.IndexOf(b)));
            OnSelectionChanged(typeof(UltraGridRow), false);
        }

        private void View_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (showing)
                return;
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            e.Cancel = cell == null || cell.Activation != Activation.AllowEdit || cell.Style == ColumnStyle.CheckBox || Raise(BeforeEnterEditMode);
        }

        private void View_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (view.IsCurrentCellDirty && view.CurrentCell is DataGridViewComboBoxCell)
                view.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>A value the user typed or picked: written to the bound item, then told.</summary>
        private void View_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (showing)
                return;
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null)
                return;
            object text = view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            ValueList valueList = cell.Column.ValueList;
            object value = text;
            if (valueList != null)
            {
                valueList.SelectedItemIndex = valueList.IndexOfText(text);
                if (valueList.SelectedItemIndex >= 0)
                    value = valueList.GetValue(valueList.SelectedItemIndex);
            }
            try
            {
                cell.Value = value;
            }
            catch (ArgumentException)
            {
                cell.Value = text;
            }
            // Raised only after the new value has been written to the cell, unlike Infragistics,
            // where CellChange fires while the user is still editing and the new text is not yet
            // in the cell's value.
            if (CellChange != null)
                CellChange(this, new CellEventArgs(cell));
            if (AfterCellUpdate != null)
                AfterCellUpdate(this, new CellEventArgs(cell));
        }

        /// <summary>A click on a check-box cell asks its owner to toggle it.</summary>
        private void View_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            // The value is not toggled here, and View_CellBeginEdit keeps check-box cells out of
            // edit mode, unlike Infragistics, which toggles the check box itself; a CellChange
            // handler has to set the new value.
            if (cell != null && cell.Style == ColumnStyle.CheckBox && cell.Activation == Activation.AllowEdit && CellChange != null)
                CellChange(this, new CellEventArgs(cell));
        }

        private void View_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
            UltraGridRow row = e.Row.Tag as UltraGridRow;
            if (row == null)
                return;
            List<UltraGridRow> doomed = new List<UltraGridRow>(selected.Rows.List);
            if (!doomed.Contains(row))
                doomed.Add(row);
            // DisplayPromptMsg starts true, but no prompt is shown whatever a handler leaves in
            // it, unlike Infragistics, which asks the user to confirm the deletion when it is
            // true.
            BeforeRowsDeletedEventArgs args = new BeforeRowsDeletedEventArgs(doomed.ToArray(), true);
            if (BeforeRowsDeleted != null)
                BeforeRowsDeleted(this, args);
            if (args.Cancel)
                return;
            // Only DataRow items are deleted; rows of an UltraDataSource stay in their list,
            // unlike Infragistics, which removes the rows from a bound list that allows it.
            foreach (UltraGridRow gone in doomed)
                if (gone.ListObject is DataRow)
                    ((DataRow)gone.ListObject).Delete();
            if (AfterRowsDeleted != null)
                AfterRowsDeleted(this, EventArgs.Empty);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            EnsureBound();
        }

        protected override void OnLeave(EventArgs e)
        {
            if (ExitEditModeOnLeave)
                view.EndEdit();
            base.OnLeave(e);
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            EnsureBound();
        }
    }
}
