// Stand-in for the Infragistics grid's rows and cells: each row stands for one item of the bound list (a DataRow
// of a DataTable or a row of an UltraDataSource); a cell reads and writes its value in that item, and carries its
// own tag, style and activation. Also the grid's rows collection and its selected rows and cells.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridRow
    {
        private readonly CellsCollection cells;

        internal UltraGridRow(UltraGrid grid, object listObject)
        {
            Grid = grid;
            ListObject = listObject;
            cells = new CellsCollection(this);
        }

        internal UltraGrid Grid { get; private set; }
        public object ListObject { get; private set; }
        public CellsCollection Cells { get { return cells; } }
        public object Tag { get; set; }
        public Activation Activation { get; set; }
        /// <summary>
        /// Always false in this stub, which has no filter row, unlike Infragistics, which gives
        /// true for its filter row.
        /// </summary>
        public bool IsFilterRow { get { return false; } }
        /// <summary>
        /// Always band 0 in this stub, unlike Infragistics, where a row of a child band gives its
        /// own band.
        /// </summary>
        public UltraGridBand Band { get { return Grid.DisplayLayout.Bands[0]; } }

        /// <summary>The row's place in the grid, in the order shown.</summary>
        public int Index { get { return Grid.Rows.IndexOf(this); } }

        /// <summary>The row's place among the rows shown (the stand-in hides none).</summary>
        public int VisibleIndex { get { return Index; } }

        /// <summary>The row's place in the bound list.</summary>
        public int ListIndex { get { return Grid.ListIndexOf(ListObject); } }

        public void Activate()
        {
            Grid.ActiveRow = this;
        }

        internal object GetValue(UltraGridColumn column)
        {
            DataRow dataRow = ListObject as DataRow;
            if (dataRow != null)
            {
                if (dataRow.RowState == DataRowState.Deleted || dataRow.RowState == DataRowState.Detached || !dataRow.Table.Columns.Contains(column.Key))
                    return null;
                object value = dataRow[column.Key];
                return value == System.DBNull.Value ? null : value;
            }
            UltraDataRow ultraDataRow = ListObject as UltraDataRow;
            return ultraDataRow != null ? ultraDataRow.GetCellValue(column.Key) : null;
        }

        internal void SetValue(UltraGridColumn column, object value)
        {
            DataRow dataRow = ListObject as DataRow;
            if (dataRow != null)
            {
                DataColumn dataColumn = dataRow.Table.Columns[column.Key];
                if (value != null && dataColumn.DataType == typeof(string) && !(value is string))
                    value = value.ToString();
                dataRow[column.Key] = value ?? System.DBNull.Value;
            }
            else if (ListObject is UltraDataRow)
                ((UltraDataRow)ListObject).SetCellValue(column.Key, value);
            Grid.ShowCellValue(this, column);
        }
    }

    public partial class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        public object Tag { get; set; }

        private ColumnStyle style;
        private Activation? activation;

        public ColumnStyle Style
        {
            get { return style == ColumnStyle.Default ? Column.Style : style; }
            set { style = value; }
        }

        /// <summary>The cell's own activation, else its row's or its column's, whichever restricts more.</summary>
        public Activation Activation
        {
            get
            {
                if (activation.HasValue)
                    return activation.Value;
                return (Activation)System.Math.Max((int)Row.Activation, (int)Column.CellActivation);
            }
            set
            {
                activation = value;
                Row.Grid.ShowCellValue(Row, Column);
            }
        }

        public object Value
        {
            get { return Row.GetValue(Column); }
            set { Row.SetValue(Column, value); }
        }

        public string Text
        {
            get
            {
                object value = Value;
                if (Column.ValueList != null)
                {
                    ValueListItem item = Column.ValueList.FindByDataValue(value);
                    if (item != null)
                        return item.ToString();
                }
                return value == null ? string.Empty : value.ToString();
            }
        }

        public ValueList ValueListResolved { get { return Column.ValueList; } }

        /// <summary>The cell's area on the grid.</summary>
        public UIElement GetUIElement(RowScrollRegion rowScrollRegion, ColScrollRegion colScrollRegion)
        {
            // Both scroll region arguments are ignored in this stub, and the rectangle comes from
            // the grid alone; in Infragistics they pick the region whose element is returned.
            return new CellUIElement(this, Row.Grid.CellRectangle(this));
        }
    }

    /// <summary>The filter row's cells; the stand-in grid has no filter row.</summary>
    public class UltraGridFilterCell : UltraGridCell
    {
        internal UltraGridFilterCell(UltraGridRow row, UltraGridColumn column)
            : base(row, column)
        {
        }
    }

    public class CellUIElement : UIElement
    {
        internal CellUIElement(UltraGridCell cell, System.Drawing.Rectangle rect)
            : base(rect, cell.Row)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; private set; }
        public UltraGridColumn Column { get { return Cell.Column; } }
    }

    public partial class RowScrollRegion
    {
    }

    public class ColScrollRegion
    {
    }

    public partial class CellsCollection : IEnumerable
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row)
        {
            this.row = row;
        }

        private ColumnsCollection Columns { get { return row.Grid.DisplayLayout.Bands[0].Columns; } }

        public int Count { get { return Columns.Count; } }
        public UltraGridCell this[int index] { get { return Get(Columns[index]); } }
        public UltraGridCell this[string key] { get { return Get(Columns[key]); } }
        public UltraGridCell this[UltraGridColumn column] { get { return Get(column); } }

        private UltraGridCell Get(UltraGridColumn column)
        {
            if (column == null)
                throw new System.ArgumentException("No such column.");
            UltraGridCell cell;
            if (!cells.TryGetValue(column, out cell))
                cells[column] = cell = new UltraGridCell(row, column);
            return cell;
        }

        public IEnumerator GetEnumerator()
        {
            foreach (UltraGridColumn column in Columns)
                yield return Get(column);
        }
    }

    public partial class RowsCollection : IEnumerable, System.IDisposable
    {
        private readonly UltraGrid grid;
        internal readonly List<UltraGridRow> List = new List<UltraGridRow>();

        internal RowsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public int Count { get { grid.EnsureBound(); return List.Count; } }
        public UltraGridRow this[int index] { get { grid.EnsureBound(); return List[index]; } }
        public UltraGridBand Band { get { return grid.DisplayLayout.Bands[0]; } }
        public UltraGridRow[] All { get { grid.EnsureBound(); return List.ToArray(); } }

        public int IndexOf(UltraGridRow row)
        {
            grid.EnsureBound();
            return List.IndexOf(row);
        }

        public IEnumerator GetEnumerator()
        {
            grid.EnsureBound();
            return List.ToArray().GetEnumerator();
        }

        public void Dispose()
        {
            List.Clear();
        }
    }

    public class Selected
    {
        private readonly SelectedRowsCollection rows;
        private readonly SelectedCellsCollection cells;

        internal Selected(UltraGrid grid)
        {
            rows = new SelectedRowsCollection(grid);
            cells = new SelectedCellsCollection(grid);
        }

        public SelectedRowsCollection Rows { get { return rows; } }
        public SelectedCellsCollection Cells { get { return cells; } }
    }

    public partial class SelectedRowsCollection : IEnumerable
    {
        private readonly UltraGrid grid;
        internal readonly List<UltraGridRow> List = new List<UltraGridRow>();

        internal SelectedRowsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public int Count { get { return List.Count; } }
        public UltraGridRow this[int index] { get { return List[index]; } }

        public void Add(UltraGridRow row)
        {
            AddRange(new[] { row });
        }

        public void AddRange(UltraGridRow[] rows)
        {
            foreach (UltraGridRow row in rows)
                if (row != null && !List.Contains(row))
                    List.Add(row);
            grid.OnSelectionChanged(typeof(UltraGridRow), true);
        }

        public void Clear()
        {
            List.Clear();
            grid.OnSelectionChanged(typeof(UltraGridRow), true);
        }

        public IEnumerator GetEnumerator() { return List.ToArray().GetEnumerator(); }
    }

    public class SelectedCellsCollection : IEnumerable
    {
        private readonly UltraGrid grid;
        private readonly List<UltraGridCell> list = new List<UltraGridCell>();

        internal SelectedCellsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public int Count { get { return list.Count; } }
        public UltraGridCell this[int index] { get { return list[index]; } }

        public void Add(UltraGridCell cell)
        {
            if (cell != null && !list.Contains(cell))
                list.Add(cell);
            grid.OnSelectionChanged(typeof(UltraGridCell), false);
        }

        public void Clear()
        {
            list.Clear();
            grid.OnSelectionChanged(typeof(UltraGridCell), false);
        }

        internal void Prune(System.Predicate<UltraGridCell> gone)
        {
            list.RemoveAll(gone);
        }

        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }
}
