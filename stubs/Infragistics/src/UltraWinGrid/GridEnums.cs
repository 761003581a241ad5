// Stand-in for the Infragistics grid's setting enums: plain values the layout, bands, columns and cells carry;
// the stand-in grid acts on the ones a DataGridView can honour (activation, selection type, sort indicator).
namespace Infragistics.Win.UltraWinGrid
{
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }
    public enum AllowColSizing { Default, None, Free, Synchronized }
    public enum AllowColSwapping { Default, NotAllowed, WithinBand, WithinGroup }
    public enum RowSizing { Default, Fixed, Free, AutoFixed, AutoFree, Sychronized }
    public enum SelectType { Default, None, Single, Extended, ExtendedAutoDrag, SingleAutoDrag }
    public enum ScrollStyle { Default, Immediate, Deferred }
    public enum ViewStyle { MultiBand, SingleBand }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic }
    public enum ColumnStyle { Default, Edit, EditButton, CheckBox, DropDown, DropDownList, DropDownValidate, Button }
    public enum ButtonDisplayStyle { Default, Always, OnMouseEnter, OnCellActivate, OnRowActivate }
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum SupportDataErrorInfo { Default, None, RowsOnly, CellsOnly, RowsAndCells }
    public enum SortIndicator { Default, None, Ascending, Descending, Disabled }
    public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText, ActivateOnly }
    public enum FilterUIType { Default, HeaderIcons, FilterRow }
    public enum FilterEvaluationTrigger { Default, OnCellValueChange, OnLeaveCell, OnLeaveRow, OnEnterKey }
    public enum FilterOperatorLocation { Default, WithOperand, Separate, Hidden }
    public enum FilterOperatorDefaultValue { Default, Equals, Contains, StartsWith }
    public enum FilterClearButtonLocation { Default, Row, Cell, RowAndCell, Hidden }
    public enum SpecialRowSeparator { Default, None, FilterRow, TemplateAddRow, All }
    public enum LoadStyle { PreloadRows, LoadOnDemand }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti, SortMultiSelectExtended }
}
