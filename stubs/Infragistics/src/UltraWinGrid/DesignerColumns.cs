using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    // Stand-in (for the Infragistics WinForms grid): the columns a screen's designer declares before
    // the grid is bound; binding keeps the settings of those whose key the data source has.

    public partial class UltraGridColumn
    {
        public UltraGridColumn(string key)
            : this(null, key)
        {
        }
    }

    public partial class ColumnsCollection
    {
        /// <summary>The band the columns belong to.</summary>
        internal UltraGridBand Owner { get; set; }

        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn column in columns.OfType<UltraGridColumn>())
            {
                if (!Exists(column.Key))
                {
                    column.Band = Owner;
                    list.Add(column);
                }
            }
        }
    }

    public partial class SelectedRowsCollection
    {
        /// <summary>The selected rows, as a copy.</summary>
        public object[] All
        {
            get { return List.Cast<object>().ToArray(); }
        }
    }
}
