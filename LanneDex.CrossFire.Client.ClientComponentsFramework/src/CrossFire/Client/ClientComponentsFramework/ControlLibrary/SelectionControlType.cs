namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// The dialog that a SelectionControl or a DataGridViewSelectionCell opens to pick its value.
    /// </summary>
    public enum SelectionControlType
    {
        Browse,
        Colors,
        DriverSelection,
        Font,
        NoDialog,
        ObjectTypeSelection,
        Open,
        PropertySelection,
        Save,
        SelectionControl,
        WindowsUserSelection,
        ValidPropertyList,

        /// <summary>
        /// No dialog type chosen yet (the screen designers' default).
        /// </summary>
        NotDefinded,

        // the swipe-and-show screen's door and elevator columns (107)
        Unique,
        InputOutput,
        // the card format screen's value columns and the cluster area screen's passthrough
        // type column (107)
        Filter,
        CardFormatValue,
        AntipassbackTypeSelector,
    }
}
