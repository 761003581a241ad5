using System.Windows;
using System.Windows.Controls;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    /// <summary>
    /// Interaction logic for Doors.xaml
    /// </summary>
    public partial class Doors : UserControl
    {
        public Doors()
        {
            // Must run first; treeViewMaps does not exist until this call.
            InitializeComponent();
        }
    }
}
