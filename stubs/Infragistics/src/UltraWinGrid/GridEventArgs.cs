// Stand-in for the Infragistics grid's event arguments and handlers: the layout, row, rows, cell or drop-down list
// an event is about; the Before... ones may be cancelled.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    public class InitializeLayoutEventArgs : System.EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }

    public class AfterSelectChangeEventArgs : System.EventArgs
    {
        public AfterSelectChangeEventArgs(System.Type type) { Type = type; }
        /// <summary>The kind of item whose selection changed (UltraGridRow, UltraGridCell).</summary>
        public System.Type Type { get; private set; }
    }

    public class CellEventArgs : System.EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public class RowEventArgs : System.EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg) { Rows = rows; DisplayPromptMsg = displayPromptMsg; }
        public UltraGridRow[] Rows { get; private set; }
        public bool DisplayPromptMsg { get; set; }
    }

    /// <summary>
    /// Carries no data in this stub, unlike Infragistics, whose arguments name the band and the
    /// parent row of the row about to be added.
    /// </summary>
    public class BeforeRowInsertEventArgs : CancelEventArgs
    {
    }

    public class BeforeRowRegionScrollEventArgs : CancelEventArgs
    {
    }

    public class BeforeColRegionScrollEventArgs : CancelEventArgs
    {
    }

    /// <summary>
    /// Empty in this stub, unlike Infragistics, whose arguments say how the columns were moved and
    /// which column headers moved.
    /// </summary>
    public class AfterColPosChangedEventArgs : System.EventArgs
    {
    }

    public class AfterCardsScrollEventArgs : System.EventArgs
    {
    }

    public class BeforeRowFilterDropDownEventArgs : CancelEventArgs
    {
        public BeforeRowFilterDropDownEventArgs(UltraGridColumn column, ValueList valueList) { Column = column; ValueList = valueList; }
        public UltraGridColumn Column { get; private set; }
        public ValueList ValueList { get; private set; }
    }

    public class BeforeCustomRowFilterDialogEventArgs : CancelEventArgs
    {
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);
    public delegate void BeforeRowRegionScrollEventHandler(object sender, BeforeRowRegionScrollEventArgs e);
    public delegate void BeforeColRegionScrollEventHandler(object sender, BeforeColRegionScrollEventArgs e);
    public delegate void AfterColPosChangedEventHandler(object sender, AfterColPosChangedEventArgs e);
    public delegate void AfterCardsScrollEventHandler(object sender, AfterCardsScrollEventArgs e);
    public delegate void BeforeRowFilterDropDownEventHandler(object sender, BeforeRowFilterDropDownEventArgs e);
    public delegate void BeforeCustomRowFilterDialogEventHandler(object sender, BeforeCustomRowFilterDialogEventArgs e);
}
