// Stand-in for more of the Infragistics grid's events (see UltraGrid.cs): a row initialized when the grid binds it
// (or again when its data changes), a double click on a row, a click on a cell's button, the end of a cell edit,
// the rows scrolled, the sort changed, and a band's column changed by the user (its SubObjectPropChanged, with the
// change in an Infragistics.Shared PropChangeInfo). Cards, scroll regions and selection dragging are not rebuilt:
// their events are there for the handlers and are not raised.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Shared
{
    /// <summary>What changed on a grid object: the object and the name of its property that changed.</summary>
    public class PropChangeInfo
    {
        public PropChangeInfo(object source, string propId)
        {
            Source = source;
            PropId = propId;
        }

        public object Source { get; private set; }
        /// <summary>
        /// PropId here is a property name string such as "Width" or "VisiblePosition"; in
        /// Infragistics, PropId holds a PropertyIds enum value and the change can carry a Trigger
        /// chain, which this stub leaves out.
        /// </summary>
        public string PropId { get; private set; }
    }

    public delegate void SubObjectPropChangeEventHandler(PropChangeInfo propChange);
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum RowArea { Cell, RowSelector, PreviewArea, Other }

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row, bool reInitialize)
        {
            Row = row;
            ReInitialize = reInitialize;
        }

        public UltraGridRow Row { get; private set; }

        /// <summary>False the first time the row is initialized; true when its data changed since.</summary>
        public bool ReInitialize { get; private set; }
    }

    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row, RowArea rowArea)
        {
            Row = row;
            RowArea = rowArea;
        }

        public UltraGridRow Row { get; private set; }
        public RowArea RowArea { get; private set; }
    }

    public class RowScrollRegionEventArgs : EventArgs
    {
        public RowScrollRegionEventArgs(RowScrollRegion rowScrollRegion)
        {
            RowScrollRegion = rowScrollRegion;
        }

        public RowScrollRegion RowScrollRegion { get; private set; }
    }

    public class ColScrollRegionEventArgs : EventArgs
    {
        public ColScrollRegionEventArgs(ColScrollRegion colScrollRegion)
        {
            ColScrollRegion = colScrollRegion;
        }

        public ColScrollRegion ColScrollRegion { get; private set; }
    }

    public class BandEventArgs : EventArgs
    {
        public BandEventArgs(UltraGridBand band)
        {
            Band = band;
        }

        public UltraGridBand Band { get; private set; }
    }

    public class BeforeCardCompressedStateChangedEventArgs : CancelEventArgs
    {
        public BeforeCardCompressedStateChangedEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; private set; }
    }

    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public delegate void RowScrollRegionEventHandler(object sender, RowScrollRegionEventArgs e);
    public delegate void ColScrollRegionEventHandler(object sender, ColScrollRegionEventArgs e);
    public delegate void BandEventHandler(object sender, BandEventArgs e);
    public delegate void BeforeCardCompressedStateChangedEventHandler(object sender, BeforeCardCompressedStateChangedEventArgs e);

    public partial class UltraGrid
    {
        public event InitializeRowEventHandler InitializeRow;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event CellEventHandler ClickCellButton;
        public event EventHandler AfterExitEditMode;
        public event RowScrollRegionEventHandler AfterRowRegionScroll;
        public event ColScrollRegionEventHandler AfterColRegionScroll;
        public event BandEventHandler AfterSortChange;
        public event BeforeCardCompressedStateChangedEventHandler BeforeCardCompressedStateChanged;
        public event CancelEventHandler SelectionDrag;

        private void HookGridEvents(DataGridView grid)
        {
            grid.CellDoubleClick += (s, e) =>
            {
                UltraGridRow row = e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count ? grid.Rows[e.RowIndex].Tag as UltraGridRow : null;
                if (row != null && DoubleClickRow != null)
                    DoubleClickRow(this, new DoubleClickRowEventArgs(row, e.ColumnIndex >= 0 ? RowArea.Cell : RowArea.RowSelector));
            };
            grid.CellContentClick += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(grid.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell) || ClickCellButton == null)
                    return;
                UltraGridRow row = grid.Rows[e.RowIndex].Tag as UltraGridRow;
                if (row != null)
                    ClickCellButton(this, new CellEventArgs(row.Cells[e.ColumnIndex]));
            };
            grid.CellEndEdit += (s, e) =>
            {
                if (AfterExitEditMode != null)
                    AfterExitEditMode(this, EventArgs.Empty);
            };
            grid.Scroll += (s, e) =>
            {
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll && AfterRowRegionScroll != null)
                    AfterRowRegionScroll(this, new RowScrollRegionEventArgs(ActiveRowScrollRegion));
                else if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll && AfterColRegionScroll != null)
                    AfterColRegionScroll(this, new ColScrollRegionEventArgs(ActiveColScrollRegion));
            };
            // Only width and display-order changes of band 0's columns raise SubObjectPropChanged
            // here; Infragistics raises it for many more property changes and for other bands.
            grid.ColumnWidthChanged += (s, e) => RaiseColumnChanged(e.Column, "Width");
            grid.ColumnDisplayIndexChanged += (s, e) => RaiseColumnChanged(e.Column, "VisiblePosition");
        }

        private void RaiseInitializeRow(UltraGridRow row, bool reInitialize)
        {
            if (InitializeRow != null)
                InitializeRow(this, new InitializeRowEventArgs(row, reInitialize));
        }

        private void RaiseAfterSortChange()
        {
            // The event always names band 0 in this stub, whichever band's sort changed.
            if (AfterSortChange != null && layout.Bands.Count > 0)
                AfterSortChange(this, new BandEventArgs(layout.Bands[0]));
        }

        /// <summary>A column resized or moved by the user (not while the grid fills itself) changes its band.</summary>
        private void RaiseColumnChanged(DataGridViewColumn viewColumn, string propId)
        {
            if (showing || layout.Bands.Count == 0)
                return;
            UltraGridBand band = layout.Bands[0];
            UltraGridColumn column = band.Columns[viewColumn.Name];
            if (column != null)
                band.RaiseSubObjectPropChanged(new PropChangeInfo(column, propId));
        }
    }

    public partial class UltraGridBand
    {
        public event SubObjectPropChangeEventHandler SubObjectPropChanged;

        internal void RaiseSubObjectPropChanged(PropChangeInfo propChange)
        {
            if (SubObjectPropChanged != null)
                SubObjectPropChanged(propChange);
        }
    }
}
