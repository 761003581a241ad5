// Stand-in for more of the Infragistics grid's members, as the dynamic views use them: data binding (a DataView too),
// the exit-edit-mode action, a print preview of the rows shown, held row synchronization, the row scroll region
// (its rows on screen, scrolling a row into view), row selection, update and auto-size, a cell's edit state,
// changed data, tool tip and button look, a column's tag, format and visibility. Card view, multi-line cells,
// column auto-size and sort comparison settings are only carried.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Holds only three of Infragistics' many grid actions, so actions such as moving to the next
    /// cell or row cannot be performed through this stub.
    /// </summary>
    public enum UltraGridAction { ExitEditMode, EnterEditMode, CommitRow }
    public enum AllowMultiCellOperation { Default, None, Copy, Cut, Paste, Delete, All }
    public enum ColumnAutoSizeMode { Default, None, VisibleRows, SiblingRowsOnly, AllRowsInBand }
    public enum SortComparisonType { Default, CaseSensitive, CaseInsensitive, Function }

    public partial class UltraGrid
    {
        private int rowSynchronizationHolds;

        /// <summary>Binds the grid to a list (a DataTable, a DataView of one or an UltraDataSource).</summary>
        public void SetDataBinding(object dataSource, string dataMember)
        {
            // The dataMember argument is ignored in this stub, unlike Infragistics, where it picks
            // the table or member of the source to show.
            DataSource = dataSource;
        }

        /// <summary>The table of a DataTable or DataView source; null for other sources.</summary>
        private static DataTable TableOf(object source)
        {
            DataView dataView = source as DataView;
            return dataView != null ? dataView.Table : source as DataTable;
        }

        /// <summary>The rows a table source shows: a DataView's in its order and filter, a table's all.</summary>
        private static IEnumerable RowsOf(object source)
        {
            DataView dataView = source as DataView;
            if (dataView == null)
            {
                foreach (DataRow row in ((DataTable)source).Rows)
                    yield return row;
                yield break;
            }
            foreach (DataRowView rowView in dataView)
                yield return rowView.Row;
        }

        /// <summary>Performs a keyboard action; returns whether it was done.</summary>
        public bool PerformAction(UltraGridAction action)
        {
            switch (action)
            {
                case UltraGridAction.ExitEditMode:
                    return !view.IsCurrentCellInEditMode || view.EndEdit();
                case UltraGridAction.EnterEditMode:
                    return view.BeginEdit(true);
                default:
                    return view.EndEdit();
            }
        }

        /// <summary>Holds the rows to the bound list's changes until resumed, then catches up.</summary>
        public void SuspendRowSynchronization()
        {
            if (rowSynchronizationHolds++ == 0)
                initializing = true;
        }

        public void ResumeRowSynchronization()
        {
            if (rowSynchronizationHolds == 0 || --rowSynchronizationHolds > 0)
                return;
            initializing = false;
            EnsureBound();
        }

        internal DataGridViewCell ViewCell(UltraGridCell cell)
        {
            int rowIndex = rows.List.IndexOf(cell.Row);
            if (dirty || rowIndex < 0 || rowIndex >= view.Rows.Count || cell.Column.Index < 0 || cell.Column.Index >= view.Columns.Count)
                return null;
            return view.Rows[rowIndex].Cells[cell.Column.Index];
        }

        internal DataGridView View { get { return view; } }

        /// <summary>Shows the visible columns and rows, as text, in a print preview dialog.</summary>
        public void PrintPreview()
        {
            // Prints only the first band's visible columns, as plain text in columns of equal
            // width, unlike Infragistics, whose preview prints the grid's layout with its
            // appearances.
            EnsureBound();
            List<UltraGridColumn> columns = new List<UltraGridColumn>();
            foreach (UltraGridColumn column in layout.Bands[0].Columns)
                if (!column.Hidden)
                    columns.Add(column);
            columns.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));
            int next = 0;
            using (PrintDocument document = new PrintDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = document })
            {
                document.BeginPrint += (s, e) => next = 0;
                document.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top, lineHeight = Font.GetHeight(e.Graphics) + 2;
                    float width = columns.Count == 0 ? 0 : (float)e.MarginBounds.Width / columns.Count;
                    for (int i = 0; i < columns.Count; i++)
                        e.Graphics.DrawString(columns[i].Header.Caption, Font, Brushes.Black, new RectangleF(e.MarginBounds.Left + i * width, y, width, lineHeight));
                    y += lineHeight;
                    for (; next < rows.List.Count && y + lineHeight <= e.MarginBounds.Bottom; next++, y += lineHeight)
                        for (int i = 0; i < columns.Count; i++)
                            e.Graphics.DrawString(rows.List[next].Cells[columns[i]].Text, Font, Brushes.Black, new RectangleF(e.MarginBounds.Left + i * width, y, width, lineHeight));
                    e.HasMorePages = next < rows.List.Count;
                };
                dialog.ShowDialog(FindForm());
            }
        }
    }

    public partial class UltraGridLayout
    {
        private RowScrollRegionsCollection rowScrollRegions;

        public RowScrollRegionsCollection RowScrollRegions
        {
            // The collection is made with exactly one region and never gains more, unlike
            // Infragistics, where the grid can be split into several row scroll regions.
            get { return rowScrollRegions ?? (rowScrollRegions = new RowScrollRegionsCollection(new RowScrollRegion { Grid = Grid })); }
        }
    }

    /// <summary>The grid's row scroll regions: the stand-in grid has one.</summary>
    public class RowScrollRegionsCollection : IEnumerable
    {
        private readonly List<RowScrollRegion> list = new List<RowScrollRegion>();

        internal RowScrollRegionsCollection(RowScrollRegion region)
        {
            list.Add(region);
        }

        public int Count { get { return list.Count; } }
        public RowScrollRegion this[int index] { get { return list[index]; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public partial class RowScrollRegion
    {
        internal UltraGrid Grid { get; set; }

        /// <summary>The rows on screen, top down.</summary>
        public VisibleRowsCollection VisibleRows
        {
            get
            {
                VisibleRowsCollection visible = new VisibleRowsCollection();
                if (Grid == null)
                    return visible;
                DataGridView view = Grid.View;
                int first = view.FirstDisplayedScrollingRowIndex;
                for (int i = System.Math.Max(first, 0); first >= 0 && i < view.Rows.Count && i < first + view.DisplayedRowCount(true); i++)
                    if (view.Rows[i].Tag is UltraGridRow)
                        visible.List.Add(new VisibleRow((UltraGridRow)view.Rows[i].Tag));
                return visible;
            }
        }

        public void ScrollRowIntoView(UltraGridRow row)
        {
            if (Grid == null || row == null)
                return;
            int index = row.Index;
            DataGridView view = Grid.View;
            if (index >= 0 && index < view.Rows.Count && !view.Rows[index].Displayed)
                view.FirstDisplayedScrollingRowIndex = index;
        }
    }

    public class VisibleRowsCollection : IEnumerable
    {
        internal readonly List<VisibleRow> List = new List<VisibleRow>();

        public int Count { get { return List.Count; } }
        public VisibleRow this[int index] { get { return List[index]; } }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class VisibleRow
    {
        internal VisibleRow(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; private set; }
    }

    public partial class UltraGridOverride
    {
        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public SortComparisonType SortComparisonType { get; set; }
    }

    public partial class UltraGridBand
    {
        private readonly UltraGridCardSettings cardSettings = new UltraGridCardSettings();

        /// <summary>Whether the rows are shown as cards (carried; the stand-in shows rows).</summary>
        public bool CardView { get; set; }
        public UltraGridCardSettings CardSettings { get { return cardSettings; } }
    }

    public class UltraGridCardSettings
    {
        public bool ShowCaption { get; set; } = true;
    }

    public partial class ColumnHeader
    {
        public int VisiblePositionWithinBand { get { return VisiblePosition; } }
    }

    public partial class UltraGridColumn
    {
        public object Tag { get; set; }
        public string Format { get; set; }
        public bool IsVisibleInLayout { get { return !Hidden; } }
    }

    public partial class UltraGridRow
    {
        public string CardCaption { get; set; }

        public bool Selected
        {
            get { return Grid.Selected.Rows.List.Contains(this); }
            set
            {
                if (value == Selected)
                    return;
                if (value)
                    Grid.Selected.Rows.Add(this);
                else
                {
                    Grid.Selected.Rows.List.Remove(this);
                    Grid.OnSelectionChanged(typeof(UltraGridRow), true);
                }
            }
        }

        /// <summary>Writes the row's pending edit into the bound item.</summary>
        public bool Update()
        {
            return Grid.ActiveRow != this || Grid.PerformAction(UltraGridAction.ExitEditMode);
        }

        public void PerformAutoSize()
        {
            int index = Index;
            if (index >= 0 && index < Grid.View.Rows.Count)
                Grid.View.AutoResizeRow(index);
        }
    }

    public partial class RowsCollection : IEnumerable<UltraGridRow>
    {
        IEnumerator<UltraGridRow> IEnumerable<UltraGridRow>.GetEnumerator()
        {
            grid.EnsureBound();
            return ((IEnumerable<UltraGridRow>)List.ToArray()).GetEnumerator();
        }
    }

    public partial class CellsCollection
    {
        public bool Exists(string key)
        {
            return Columns.Exists(key);
        }
    }

    public partial class UltraGridCell
    {
        private readonly Appearance buttonAppearance = new Appearance();
        private string toolTipText;

        public bool IsInEditMode
        {
            get { return Row.Grid.ActiveCell == this && Row.Grid.View.IsCurrentCellInEditMode; }
        }

        /// <summary>Whether the value differs from the one the bound row held when last accepted.</summary>
        public bool DataChanged
        {
            get
            {
                // Judged by the bound DataRow's state: every cell of an added row counts as
                // changed, and rows of other sources never do, unlike Infragistics, which reports
                // an edit made in the grid but not yet committed to the source.
                DataRow dataRow = Row.ListObject as DataRow;
                if (dataRow == null || !dataRow.Table.Columns.Contains(Column.Key))
                    return false;
                if (dataRow.RowState == DataRowState.Added)
                    return true;
                return dataRow.RowState == DataRowState.Modified
                    && !Equals(dataRow[Column.Key, DataRowVersion.Original], dataRow[Column.Key, DataRowVersion.Current]);
            }
        }

        public Appearance ButtonAppearance { get { return buttonAppearance; } }

        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                // The tip reaches only the view cell shown at this moment, so it is not applied
                // while the rows are out of date and is lost when the view is refilled, unlike
                // Infragistics, which keeps it with the cell.
                toolTipText = value;
                DataGridViewCell viewCell = Row.Grid.ViewCell(this);
                if (viewCell != null)
                    viewCell.ToolTipText = value ?? string.Empty;
            }
        }
    }
}

namespace Infragistics.Win
{
    public enum VAlign { Default, Top, Middle, Bottom }

    public partial class Appearance
    {
        public Alpha ForegroundAlpha { get; set; }
        public VAlign ImageVAlign { get; set; }
    }
}
