// Stand-in for the Infragistics grid's layout: the bands and their columns (key, caption, width, sort, style,
// value list, activation), the group-by box and the override settings. The stand-in grid shows the columns of
// band 0 in its DataGridView, with their captions, widths, sorting and activation; the other settings are only
// carried.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridLayout
    {
        private readonly BandsCollection bands = new BandsCollection();
        private readonly UltraGridOverride @override = new UltraGridOverride();
        private readonly GroupByBox groupByBox = new GroupByBox();

        internal UltraGridLayout(UltraGrid grid)
        {
            Grid = grid;
        }

        internal UltraGrid Grid { get; private set; }

        public BandsCollection Bands
        {
            get
            {
                if (bands.Count == 0)
                    bands.Add(new UltraGridBand(string.Empty, -1));
                return bands;
            }
        }

        /// <summary>The bands the designer sets up before the grid is bound.</summary>
        public BandsCollection BandsSerializer { get { return bands; } }
        public UltraGridOverride Override { get { return @override; } }
        public GroupByBox GroupByBox { get { return groupByBox; } }
        public AutoFitStyle AutoFitStyle { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public Scrollbars Scrollbars { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public LoadStyle LoadStyle { get; set; }

        /// <summary>The grid's area on screen; finds the row under a point.</summary>
        public UIElement UIElement
        {
            get { return new UIElement(Grid.ClientRectangle, null, Grid.ElementFromPoint); }
        }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance BandLabelAppearance { get; set; } = new Appearance();
        public Appearance PromptAppearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
        public string Prompt { get; set; }
        public bool Hidden { get; set; }
    }

    public partial class UltraGridOverride
    {
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public FilterEvaluationTrigger FilterEvaluationTrigger { get; set; }
        public FilterOperatorLocation FilterOperatorLocation { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public FilterClearButtonLocation FilterClearButtonLocation { get; set; }
        public string FilterRowPrompt { get; set; }
        public DefaultableBoolean GroupByColumnsHidden { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public int MaxSelectedRows { get; set; }
        public HeaderStyle RowSelectorStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public int RowSelectorWidth { get; set; }
        public RowSizing RowSizing { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SpecialRowSeparator SpecialRowSeparator { get; set; }
        public SupportDataErrorInfo SupportDataErrorInfo { get; set; }
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance CellButtonAppearance { get; set; } = new Appearance();
        public Appearance FilterRowAppearance { get; set; } = new Appearance();
        public Appearance FilterRowPromptAppearance { get; set; } = new Appearance();
        public Appearance RowAlternateAppearance { get; set; } = new Appearance();
        public Appearance RowPreviewAppearance { get; set; } = new Appearance();
        public Appearance RowSelectorAppearance { get; set; } = new Appearance();
        public Appearance RowSelectorHeaderAppearance { get; set; } = new Appearance();
        public Appearance SpecialRowSeparatorAppearance { get; set; } = new Appearance();
    }

    public class BandsCollection : IEnumerable
    {
        private readonly List<UltraGridBand> list = new List<UltraGridBand>();

        public int Count { get { return list.Count; } }
        public UltraGridBand this[int index] { get { return list[index]; } }

        public void Add(UltraGridBand band)
        {
            list.Add(band);
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public partial class UltraGridBand
    {
        private readonly ColumnsCollection columns = new ColumnsCollection();
        private readonly SortedColumnsCollection sortedColumns = new SortedColumnsCollection();
        private readonly UltraGridOverride @override = new UltraGridOverride();

        /// <summary>
        /// The parentIndex argument is ignored in this stub, so bands built here form no parent and
        /// child hierarchy, unlike Infragistics, where it ties the new band to its parent band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
        }

        internal UltraGrid Grid { get; set; }
        public string Key { get; private set; }
        public ColumnsCollection Columns { get { columns.Owner = this; return columns; } }
        public SortedColumnsCollection SortedColumns { get { sortedColumns.Band = this; return sortedColumns; } }
        public UltraGridOverride Override { get { return @override; } }
        public bool GroupHeadersVisible { get; set; }

        /// <summary>The width of the row selectors in front of the rows (none when they are switched off).</summary>
        public int RowSelectorWidthResolved
        {
            get { return Grid != null ? Grid.RowSelectorWidth : 0; }
        }
    }

    public partial class ColumnHeader
    {
        internal ColumnHeader(UltraGridColumn column)
        {
            Column = column;
        }

        private string caption;

        private int visiblePosition = -1;

        internal UltraGridColumn Column { get; private set; }

        /// <summary>Where the column is shown among the band's columns (-1: in its own order).</summary>
        public int VisiblePosition
        {
            get { return visiblePosition < 0 ? Column.Index : visiblePosition; }
            set
            {
                visiblePosition = value;
                if (Column.Band != null && Column.Band.Grid != null)
                    Column.Band.Grid.ApplyColumn(Column);
            }
        }

        internal bool HasVisiblePosition { get { return visiblePosition >= 0; } }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                if (Column.Band != null && Column.Band.Grid != null)
                    Column.Band.Grid.ApplyColumn(Column);
            }
        }

        public int Height
        {
            get { return Column.Band != null && Column.Band.Grid != null ? Column.Band.Grid.ColumnHeadersHeight : 0; }
        }
    }

    public partial class UltraGridColumn
    {
        private readonly ColumnHeader header;
        private readonly Appearance cellAppearance = new Appearance();

        internal UltraGridColumn(UltraGridBand band, string key)
        {
            Band = band;
            Key = key;
            header = new ColumnHeader(this) { Caption = key };
            Width = 100;
        }

        public UltraGridBand Band { get; internal set; }
        public string Key { get; private set; }
        public int Index { get { return Band.Columns.IndexOf(this); } }
        public ColumnHeader Header { get { return header; } }
        private int width;

        public int Width
        {
            get { return width; }
            set
            {
                width = value;
                if (Band != null && Band.Grid != null)
                    Band.Grid.ApplyColumn(this);
            }
        }

        /// <summary>
        /// In this stub, setting the indicator only stores it and neither sorts the rows nor adds
        /// the column to SortedColumns. In Infragistics, setting it to Ascending or Descending also
        /// sorts by that column.
        /// </summary>
        public SortIndicator SortIndicator { get; set; }
        public Appearance CellAppearance { get { return cellAppearance; } }
        public ColumnStyle Style { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public Activation CellActivation { get; set; }
        public ValueList ValueList { get; set; }
        public bool Hidden { get; set; }
    }

    public partial class ColumnsCollection : IEnumerable
    {
        private readonly List<UltraGridColumn> list = new List<UltraGridColumn>();

        public int Count { get { return list.Count; } }
        public UltraGridColumn this[int index] { get { return list[index]; } }
        /// <summary>
        /// A key that matches no column gives null in this stub, unlike Infragistics, which throws.
        /// Exists relies on that null.
        /// </summary>
        public UltraGridColumn this[string key] { get { return list.Find(c => c.Key == key); } }

        public bool Exists(string key)
        {
            return this[key] != null;
        }

        public int IndexOf(UltraGridColumn column)
        {
            return list.IndexOf(column);
        }

        /// <summary>Sets the columns to the keys of the bound source, keeping the settings of columns that stay.</summary>
        internal void Bind(UltraGridBand band, IList<string> keys)
        {
            List<UltraGridColumn> old = new List<UltraGridColumn>(list);
            list.Clear();
            foreach (string key in keys)
            {
                UltraGridColumn column = old.Find(c => c.Key == key) ?? new UltraGridColumn(band, key);
                column.Band = band;
                list.Add(column);
            }
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>The columns the rows are sorted by, in order, each ascending or descending.</summary>
    public class SortedColumnsCollection : IEnumerable
    {
        private readonly List<UltraGridColumn> list = new List<UltraGridColumn>();

        internal UltraGridBand Band { get; set; }
        public int Count { get { return list.Count; } }
        public UltraGridColumn this[int index] { get { return list[index]; } }

        /// <summary>
        /// The groupBy argument is ignored in this stub, so the column is only sorted by, unlike
        /// Infragistics, where true also groups the rows by that column.
        /// </summary>
        public void Add(UltraGridColumn column, bool descending, bool groupBy)
        {
            if (column == null)
                return;
            list.Remove(column);
            list.Add(column);
            column.SortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending;
            RefreshSort(false);
        }

        public void Clear()
        {
            list.Clear();
        }

        /// <summary>
        /// The regroup argument is ignored in this stub; the only effect is a re-sort, and only
        /// when the band is attached to a grid.
        /// </summary>
        public void RefreshSort(bool regroup)
        {
            if (Band != null && Band.Grid != null)
                Band.Grid.Resort();
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }
}
