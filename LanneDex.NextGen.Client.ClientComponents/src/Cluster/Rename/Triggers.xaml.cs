/*
 * Code-behind for the Triggers WPF control. After its XAML loads, it replaces the headers of
 * MyGrid's first five columns with localized strings from the project resources.
 */
using System.Windows.Controls;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename
{
    public partial class Triggers : UserControl
    {
        public Triggers()
        {
            InitializeComponent();
            
            // Columns are addressed by position, so the XAML grid must define at least five
            // columns, in the order source, property, value, action, detail. With fewer columns,
            // indexing throws.
            MyGrid.Columns[0].Header = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RenameClusterGridColumn_Source;
            MyGrid.Columns[1].Header = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RenameClusterGridColumn_Property;
            MyGrid.Columns[2].Header = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RenameClusterGridColumn_Value;
            MyGrid.Columns[3].Header = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RenameClusterGridColumn_Action;
            MyGrid.Columns[4].Header = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RenameClusterGridColumn_Detail;
        }
    }
}
